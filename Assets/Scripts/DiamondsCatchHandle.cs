using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// handle the diamonds catch logic in one game play.
/// </summary>
public class DiamondsCatchHandle : MonoBehaviour
{
	/// <summary>
	/// The continue perfecet number.
	/// </summary>
	private static int _ContinuePerfecetNum = 0;	

	/// <summary>
	/// The _block object reference identifiers.
	/// </summary>
	private static List<int> 						_BlockObjRefIDs = new List<int>();	
	
	/// <summary>
	/// The _block to dia catch info.
	/// </summary>
	private static Dictionary<int, int> 			_BlockToDiaCatchInfo = new Dictionary<int, int>();
	
	/// <summary>
	/// The _is left one diamond.
	/// </summary>
	private static bool								_IsleftOne = false;

	/// <summary>
	/// The current index on the each catched block;
	/// </summary>
	private static int								currentIndex = 0;
	
	/// <summary>
	/// Diamonds in the block to sequence ok.
	/// </summary>
	private static Dictionary<int,int> 				diamondsBlockSequence = new Dictionary<int, int>();
	
	/// <summary>
	/// The currentselected.
	/// </summary>
	private static int								currentselected = 0;
	
	/// <summary>
	/// Cleans the game object.
	/// </summary>
	public static void cleanGameObject(){
		// Leaves _BlockObjRefIDs and _ContinuePerfecetNum alone. Clean resets those.
		diamondsBlockSequence.Clear();
		_BlockToDiaCatchInfo.Clear();
		currentselected = 0;
		currentIndex = 0;
		_IsleftOne = false;
	}
	
	/// <summary>
	/// Add catched block to record the diamonds catch count
	/// </summary>
	/// <param name="curblockObj">Curblock object.</param>
	public static bool Add(GameObject curblockObj)
	{
		if(curblockObj != null)
		{
			int refid = curblockObj.GetInstanceID();
			// Keys are instance ids here, while addDiamondsBlockSequence keys this same dictionary
			// by sequence index.
			if(_BlockToDiaCatchInfo.ContainsKey(refid))
			{
				_BlockToDiaCatchInfo[refid]++;
			}
			else
			{
				_BlockToDiaCatchInfo.Add(refid, 1);
				_BlockObjRefIDs.Add(refid);
			}
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// add the diamonds sequence and count in the block, when the block is emitted to create
	/// </summary>
	/// <param name="diamondsParent">Diamonds parent.</param>
	public static void addDiamondsBlockSequence(GameObject diamondsParent, int diamondsCount){
		int tempID = diamondsParent.GetInstanceID();
		// Dictionary.Add throws on a duplicate key, so cleanGameObject must run before indices
		// restart at 0.
		diamondsBlockSequence.Add(currentIndex, tempID);
		_BlockToDiaCatchInfo.Add(currentIndex, diamondsCount);
		currentIndex++;
	}
	
	/// <summary>
	/// catch Diamond in one block.
	/// </summary>
	/// <returns>The dia in block.</returns>
	/// <param name="curblockObj">Curblock object.</param>
	public static int CatchDiaInBlock(GameObject curblockObj)
	{
		if(curblockObj == null)//invalid DiamondsCatchHandle
		{
			return -1;
		}
		
		int blockID = curblockObj.GetInstanceID();

		// Needs at least one registered block. An empty sequence throws KeyNotFoundException here.
		int tempid = diamondsBlockSequence[currentselected];
		// Searches forward only and stops at the last registered block. For example, with blocks 0
		// to 4, currentselected 1 and the match at 3, it moves to 3.
		if(tempid.Equals(blockID)){
		}else{
			while(currentselected < currentIndex - 1 && diamondsBlockSequence[currentselected] != blockID) currentselected++;
		}
		
		// The first catch in a new block resets the perfect streak if the previous block still had
		// diamonds.
		if (currentselected > 0 && diamondsBlockSequence[currentselected-1] != blockID)
		{
			if(_BlockToDiaCatchInfo[currentselected-1] != 0)
			{
				_ContinuePerfecetNum = 0;
			}
			// A new block holding a single diamond sets the flag, and it stays set until cleared.
			if(!_IsleftOne && _BlockToDiaCatchInfo[currentselected] == 1)
			{
				_IsleftOne = true;
			}
		}	

		// Returns the count left after this catch, for example 3 becomes 2. It keeps going below 0
		// if called again.
		return --_BlockToDiaCatchInfo[currentselected];
		
	}
	
	/// <summary>
	/// Finisheds the block.
	/// </summary>
	/// <returns><c>true</c>, if it was finisheld, <c>false</c> otherwise.</returns>
	/// <param name="curblockObj">Curblock object.</param>
	public static bool FinishedBlock(GameObject curblockObj)
	{
		if(curblockObj == null)//invalid DiamondsCatchHandle
		{
			return false;
		}
		
		// Checks the block at currentselected, not curblockObj. Each call on an empty block adds
		// to the streak again.
		if(_BlockToDiaCatchInfo[currentselected] == 0)
		{
			_ContinuePerfecetNum ++;
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Gets the current contin per num.
	/// </summary>
	/// <returns>The current contin per num.</returns>
	public static int GetCurContinPerNum()
	{
		return _ContinuePerfecetNum;
	}
	
	/// <summary>
	/// Checks the left diamonds on screen.
	/// </summary>
	public static bool _IsLeftOne()
	{
		return _IsleftOne;
	}
	
	/// <summary>
	/// Clean this instance.
	/// </summary>
	public static void Clean()
	{
		// Leaves diamondsBlockSequence, currentIndex and currentselected unchanged.
		// cleanGameObject resets those.
		_BlockToDiaCatchInfo.Clear();
		_BlockObjRefIDs.Clear();
		_ContinuePerfecetNum = 0;
		_IsleftOne = false;
	}

	/// <summary>
	/// Sets the is left one true.
	/// </summary>
	public static void setIsLeftOne(){
		_IsleftOne = true;
	}
}
