// Stand-in for Unity 4's Android bridge (AndroidJavaClass, AndroidJavaObject): static calls and
// fields are handed to the stand-in of the Java side (stubs/Android/JavaSide.cs), since no Java VM
// runs here. Unity is the host and is not rebuilt.
using System;
using UnityStandIn;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		internal readonly string className;

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		public string ClassName { get { return className; } }

		public void CallStatic(string methodName, params object[] args) { JavaSide.CallStatic(className, methodName, args); }

		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
		{
			return (ReturnType)JavaSide.CallStatic(className, methodName, args);
		}

		public FieldType GetStatic<FieldType>(string fieldName) { return (FieldType)JavaSide.GetStatic(className, fieldName); }

		public void Call(string methodName, params object[] args) { JavaSide.Call(this, methodName, args); }

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
