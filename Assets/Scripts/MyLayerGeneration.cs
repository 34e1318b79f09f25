using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MyLayerGeneration : MonoBehaviour
{
	public MyLayerGeneration()
	{
		gameLayerStep = -560;
		museumsIndex = 1;
		farStep = 1120;
		midNearObjectWidth = new int[]
		{
			395,
			295,
			256,
			805,
			530,
			1137,
			621,
			950,
			1282,
			621,
			1759,
			395,
			530,
			301
		};
		midNearObjectDefaultStep = 100;
		midNearObjectNextStep = 1842;
		midNearObjectIndex = 4;
		nearObjectNextStep = 1250;
		nearObjectIndex = 3;
		positionY = -384;
	}

	public virtual void Awake()
	{
		veryEasyGamePatternsGameObjectTransform = veryEasyGamePatternsGameObject.transform;
		easyGamePatternsGameObjectTransform = easyGamePatternsGameObject.transform;
		normalGamePatternsGameObjectTransform = normalGamePatternsGameObject.transform;
		hardGamePatternsGameObjectTransform = hardGamePatternsGameObject.transform;
	}

	public virtual void Start()
	{
		myTransform = transform;
		skyTransform = sky.transform;
		sw = (int)GameManager.main.screenWidthReference;
		currentLevelCycleStep = 0;
		currentGameLevel = LevelID.Level1;
		museumStartTime = Time.time;
		gameLayerStep += 1820;
	}

	public virtual void Update()
	{
		this.displayGamePatterns();
	}

	public virtual void displayBackgroud()
	{
		this.displaySky();
		if (GameManager.myFps > Config.fpsLimit)
		{
			this.displayFar();
			this.displayMidFar();
		}
		else
		{
			farRoot.SetActive(false);
			midFarRoot.SetActive(false);
		}
		this.displayMidNear();
		this.displayNear();
	}

	public virtual void displaySky()
	{
		Vector3 position = skyTransform.position;
		position.x = myTransform.position.x - 560f;
		skyTransform.position = position;
	}

	public virtual void displayGameLayer()
	{
		if (myTransform.position.x + GameManager.main.screenWidthReference / 2f <= gameLayerStep - 560)
		{
			return;
		}
		LevelID levelID = currentGameLevel;
		if (levelID != LevelID.Level1)
		{
			if (levelID != LevelID.Level2)
			{
				if (levelID != LevelID.Level3)
				{
					this.displayMuseum();
				}
				else
				{
					this.displayArchive();
				}
			}
			else
			{
				this.displayEgypt();
			}
		}
		else
		{
			this.displayMuseum();
		}
	}

	public virtual void displayMuseum()
	{
		if (museumStartTime != 0f && Time.time - museumStartTime > levelCycle[currentLevelCycleStep].duration)
		{
			Vector3 position = museumEnd.transform.position;
			position.x = gameLayerStep;
			museumEnd.transform.position = position;
			Vector3 position2 = museumEnd.transform.position;
			position2.y = positionY;
			museumEnd.transform.position = position2;
			gameLayerStep += 160;
			Vector3 position3 = transitionFull.transform.position;
			position3.x = gameLayerStep;
			transitionFull.transform.position = position3;
			Vector3 position4 = transitionFull.transform.position;
			position4.y = positionY;
			transitionFull.transform.position = position4;
			gameLayerStep += 6400;
			museumStartTime = 0f;
			currentLevelCycleStep++;
			if (currentLevelCycleStep >= levelCycle.Length)
			{
				currentLevelCycleStep = 0;
			}
			currentGameLevel = levelCycle[currentLevelCycleStep].levelID;
			switchGameLayerStart();
		}
		else
		{
			if (museumStartTime == 0f)
			{
				museumStartTime = Time.time;
			}
			if (museumsIndex + 1 > museums.Length)
			{
				museumsIndex = 0;
			}
			Vector3 position5 = museums[museumsIndex].transform.position;
			position5.x = gameLayerStep;
			museums[museumsIndex].transform.position = position5;
			Vector3 position6 = museums[museumsIndex].transform.position;
			position6.y = positionY;
			museums[museumsIndex].transform.position = position6;
			museumsIndex++;
			gameLayerStep += 1920;
		}
	}

	public virtual void displayEgypt()
	{
		if (egyptStartTime != 0f && Time.time - egyptStartTime > levelCycle[currentLevelCycleStep].duration)
		{
			Vector3 position = egyptEnd.transform.position;
			position.x = gameLayerStep;
			egyptEnd.transform.position = position;
			Vector3 position2 = egyptEnd.transform.position;
			position2.y = positionY;
			egyptEnd.transform.position = position2;
			gameLayerStep += 160;
			Vector3 position3 = transitionFull.transform.position;
			position3.x = gameLayerStep;
			transitionFull.transform.position = position3;
			Vector3 position4 = transitionFull.transform.position;
			position4.y = positionY;
			transitionFull.transform.position = position4;
			gameLayerStep += 6400;
			egyptStartTime = 0f;
			currentLevelCycleStep++;
			if (currentLevelCycleStep >= levelCycle.Length)
			{
				currentLevelCycleStep = 0;
			}
			currentGameLevel = levelCycle[currentLevelCycleStep].levelID;
			switchGameLayerStart();
		}
		else
		{
			if (egyptStartTime == 0f)
			{
				egyptStartTime = Time.time;
			}
			if (egyptIndex + 1 > egypts.Length)
			{
				egyptIndex = 0;
			}
			Vector3 position5 = egypts[egyptIndex].transform.position;
			position5.x = gameLayerStep;
			egypts[egyptIndex].transform.position = position5;
			Vector3 position6 = egypts[egyptIndex].transform.position;
			position6.y = positionY;
			egypts[egyptIndex].transform.position = position6;
			egyptIndex++;
			gameLayerStep += 1920;
		}
	}

	public virtual void displayArchive()
	{
		if (archiveStartTime != 0f && Time.time - archiveStartTime > levelCycle[currentLevelCycleStep].duration)
		{
			Vector3 position = archiveEnd.transform.position;
			position.x = gameLayerStep;
			archiveEnd.transform.position = position;
			Vector3 position2 = archiveEnd.transform.position;
			position2.y = positionY;
			archiveEnd.transform.position = position2;
			gameLayerStep += 480;
			Vector3 position3 = transitionFull.transform.position;
			position3.x = gameLayerStep;
			transitionFull.transform.position = position3;
			Vector3 position4 = transitionFull.transform.position;
			position4.y = positionY;
			transitionFull.transform.position = position4;
			gameLayerStep += 6400;
			archiveStartTime = 0f;
			currentLevelCycleStep++;
			if (currentLevelCycleStep >= levelCycle.Length)
			{
				currentLevelCycleStep = 0;
			}
			currentGameLevel = levelCycle[currentLevelCycleStep].levelID;
			switchGameLayerStart();
		}
		else
		{
			if (archiveStartTime == 0f)
			{
				archiveStartTime = Time.time;
			}
			if (archiveIndex + 1 > archives.Length)
			{
				archiveIndex = 0;
			}
			Vector3 position5 = archives[archiveIndex].transform.position;
			position5.x = gameLayerStep;
			archives[archiveIndex].transform.position = position5;
			Vector3 position6 = archives[archiveIndex].transform.position;
			position6.y = positionY;
			archives[archiveIndex].transform.position = position6;
			archiveIndex++;
			gameLayerStep += 480;
		}
	}

	public virtual void switchGameLayerStart()
	{
		LevelID levelID = currentGameLevel;
		if (levelID != LevelID.Level1)
		{
			if (levelID != LevelID.Level2)
			{
				if (levelID == LevelID.Level3)
				{
					Vector3 position = archiveStart.transform.position;
					position.x = gameLayerStep;
					archiveStart.transform.position = position;
					Vector3 position2 = archiveStart.transform.position;
					position2.y = positionY;
					archiveStart.transform.position = position2;
				}
			}
			else
			{
				Vector3 position3 = egyptStart.transform.position;
				position3.x = gameLayerStep;
				egyptStart.transform.position = position3;
				Vector3 position4 = egyptStart.transform.position;
				position4.y = positionY;
				egyptStart.transform.position = position4;
			}
		}
		else
		{
			Vector3 position5 = museumStart.transform.position;
			position5.x = gameLayerStep;
			museumStart.transform.position = position5;
			Vector3 position6 = museumStart.transform.position;
			position6.y = positionY;
			museumStart.transform.position = position6;
		}
		gameLayerStep += 480;
	}

	public virtual void displayFar()
	{
		Vector3 position = farRoot.transform.position;
		position.x = GameManager.levelOffset * 0.9f;
		farRoot.transform.position = position;
		if (farCount > 30)
		{
			farCount = 0;
			this.setFarPosition();
		}
		farCount++;
	}

	public virtual void setFarPosition()
	{
		int i = 0;
		while (i < farObjects.Length)
		{
			if (farObjects[i].transform.position.x < GameManager.levelOffset - 800f)
			{
				Vector3 position = farObjects[i].transform.position;
				position.x = myTransform.position.x + sw / 2 + 161f;
				farObjects[i].transform.position = position;
			}
			i++;
		}
	}

	public virtual void displayMidFar()
	{
		Vector3 position = midFarRoot.transform.position;
		position.x = GameManager.levelOffset * 0.8f;
		midFarRoot.transform.position = position;
		if (midFarCount > 45)
		{
			midFarCount = 0;
			this.setMidFarPosition();
		}
		midFarCount++;
	}

	public virtual void setMidFarPosition()
	{
		int i = 0;
		while (i < midFarObjects.Length)
		{
			if (midFarObjects[i].transform.position.x < GameManager.levelOffset - 800f)
			{
				Vector3 position = midFarObjects[i].transform.position;
				position.x = myTransform.position.x + sw / 2 + 240f;
				midFarObjects[i].transform.position = position;
			}
			i++;
		}
	}

	public virtual void displayMidNear()
	{
		Vector3 position = midNearRoot.transform.position;
		position.x = GameManager.levelOffset * 0.5f;
		midNearRoot.transform.position = position;
		if (myTransform.position.x + GameManager.main.screenWidthReference / 2f > midNearObjectNextStep + this.midNearObjectWidth[midNearObjectIndex] / 2)
		{
			midNearObjectNextStep = (int)(midNearObjects[midNearObjectIndex].transform.position.x + this.midNearObjectWidth[midNearObjectIndex]);
			this.midNearObjectNextStep += midNearObjectDefaultStep;
			this.midNearObjectIndex++;
			if (midNearObjectIndex >= 14)
			{
				midNearObjectIndex = 0;
			}
			Vector3 position2 = midNearObjects[midNearObjectIndex].transform.position;
			position2.x = midNearObjectNextStep;
			midNearObjects[midNearObjectIndex].transform.position = position2;
			Vector3 position3 = midNearObjects[midNearObjectIndex].transform.position;
			position3.y = -197;
			midNearObjects[midNearObjectIndex].transform.position = position3;
		}
	}

	public virtual void displayNear()
	{
		Vector3 position = nearRoot.transform.position;
		position.x = GameManager.levelOffset * 0.3f;
		nearRoot.transform.position = position;
		if (myTransform.position.x + GameManager.main.screenWidthReference / 2f > nearObjectNextStep + 56 / 2)
		{
			nearObjectNextStep = (int)(nearObjects[nearObjectIndex].transform.position.x + 500f + 56f);
			nearObjectIndex++;
			if (nearObjectIndex >= 4)
			{
				nearObjectIndex = 0;
			}
			Vector3 position2 = nearObjects[nearObjectIndex].transform.position;
			position2.x = nearObjectNextStep;
			nearObjects[nearObjectIndex].transform.position = position2;
		}
	}

	public virtual void displayGamePatterns()
	{
		this.patternActive();
		if (Time.time < GameManager.startTime + 1f)
		{
			startlevelOffset = GameManager.levelOffset;
		}
		else if (myTransform.position.x >= nextStep)
		{
			DifficultyLevel currentDifficultyLevel = GameManager.currentDifficultyLevel;
			if (currentDifficultyLevel != DifficultyLevel.VeryEasy)
			{
				if (currentDifficultyLevel != DifficultyLevel.Easy)
				{
					if (currentDifficultyLevel != DifficultyLevel.Normal)
					{
						if (currentDifficultyLevel != DifficultyLevel.Hard)
						{
							if (currentDifficultyLevel != DifficultyLevel.VeryHard)
							{
								array = veryEasyGamePatterns.getPattern();
							}
							else
							{
								array = hardGamePatterns.getPattern();
							}
						}
						else
						{
							array = hardGamePatterns.getPattern();
						}
					}
					else
					{
						array = normalGamePatterns.getPattern();
					}
				}
				else
				{
					array = easyGamePatterns.getPattern();
				}
			}
			else
			{
				array = veryEasyGamePatterns.getPattern();
			}
			if (!RuntimeServices.EqualityOperator(array, null) && array.length > 0)
			{
				int num = 0;
				if (array.length == 2)
				{
					section = (GameObject)array[0];
					try
					{
						num = RuntimeServices.UnboxInt32(array[1]);
						section.transform.parent = levelNode.transform;
						Vector3 position = section.transform.position;
						position.x += levelNode.transform.position.x;
						section.transform.position = position;
						Vector3 localPosition = section.transform.localPosition;
						localPosition.z = 0;
						section.transform.localPosition = localPosition;
						StartCoroutine("threadActive", section);
					}
					catch (Exception)
					{
						return;
					}
				}
				else if (array.length == 4)
				{
					int layout = RuntimeServices.UnboxInt32(array[0]);
					section = (GameObject)array[1];
					GameObject gameObject = (GameObject)array[2];
					num = 467;
					int num5 = 247;
					section.transform.parent = levelNode.transform;
					section.transform.position = section.transform.position + levelNode.transform.position;
					gameObject.transform.parent = levelNode.transform;
					gameObject.transform.position = gameObject.transform.position + levelNode.transform.position;
					if (layout == 3)
					{
						num += 128;
						Vector3 position2 = gameObject.transform.position;
						position2.x += num;
						gameObject.transform.position = position2;
						num += num5;
					}
					if (layout == 4)
					{
						num += 356;
						Vector3 position3 = gameObject.transform.position;
						position3.x += num;
						gameObject.transform.position = position3;
						num += 247;
					}
					if (layout == 5)
					{
						num = 431;
						num5 = 296;
						num += 128;
						Vector3 position4 = gameObject.transform.position;
						position4.x += num + 64;
						gameObject.transform.position = position4;
						num += num5;
					}
					if (layout == 6)
					{
						num = 440;
						num5 = 159;
						num += 128;
						Vector3 position5 = gameObject.transform.position;
						position5.x += num;
						gameObject.transform.position = position5;
						num += num5;
					}
					if (layout == 7)
					{
						num = 440;
						num5 = 400;
						num += 128;
						Vector3 position6 = gameObject.transform.position;
						position6.x += num;
						gameObject.transform.position = position6;
						num += num5;
					}
					StartCoroutine("threadActive", section);
					StartCoroutine("threadActive", gameObject);
				}
				else if (array.length == 5)
				{
					int layout = RuntimeServices.UnboxInt32(array[0]);
					section = (GameObject)array[1];
					GameObject gameObject2 = (GameObject)array[2];
					GameObject gameObject3 = (GameObject)array[3];
					int num12;
					int num13;
					try
					{
						section.transform.parent = levelNode.transform;
						section.transform.position = section.transform.position + levelNode.transform.position;
						gameObject2.transform.parent = levelNode.transform;
						gameObject2.transform.position = gameObject2.transform.position + levelNode.transform.position;
						gameObject3.transform.parent = levelNode.transform;
						gameObject3.transform.position = gameObject3.transform.position + levelNode.transform.position;
					}
					catch (Exception)
					{
						return;
					}
					if (layout == 1)
					{
						num = 296;
						num12 = 247;
						num13 = 296;
						num += 128;
						Vector3 position7 = gameObject2.transform.position;
						position7.x += num;
						gameObject2.transform.position = position7;
						num += num12;
						num += 128;
						Vector3 position8 = gameObject3.transform.position;
						position8.x += num;
						gameObject3.transform.position = position8;
						num += num13;
					}
					if (layout == 2)
					{
						num = 296;
						num12 = 247;
						num13 = 247;
						num += 356;
						Vector3 position9 = gameObject2.transform.position;
						position9.x += num;
						gameObject2.transform.position = position9;
						num += num12;
						num += 356;
						Vector3 position10 = gameObject3.transform.position;
						position10.x += num;
						gameObject3.transform.position = position10;
						num += num13;
					}
					if (layout == 3)
					{
						num = 296;
						num12 = 247;
						num13 = 296;
						num += 128;
						Vector3 position11 = gameObject2.transform.position;
						position11.x += num;
						gameObject2.transform.position = position11;
						num += num12;
						num += 356;
						Vector3 position12 = gameObject3.transform.position;
						position12.x += num;
						gameObject3.transform.position = position12;
						num += num13;
					}
					if (layout == 4)
					{
						num = 596;
						num12 = 247;
						num13 = 159;
						num += 128;
						Vector3 position13 = gameObject2.transform.position;
						position13.x += num;
						gameObject2.transform.position = position13;
						num += num12;
						num += 128;
						Vector3 position14 = gameObject3.transform.position;
						position14.x += num;
						gameObject3.transform.position = position14;
						num += num13;
					}
					if (layout == 5)
					{
						num = 310;
						num12 = 150;
						num13 = 310;
						num += 128;
						Vector3 position15 = gameObject2.transform.position;
						position15.x += num;
						gameObject2.transform.position = position15;
						num += num12;
						num += 128;
						Vector3 position16 = gameObject3.transform.position;
						position16.x += num;
						gameObject3.transform.position = position16;
						num += num13;
					}
					if (layout == 6)
					{
						num = 216;
						num12 = 296;
						num13 = 216;
						num += 356;
						Vector3 position17 = gameObject2.transform.position;
						position17.x += num;
						gameObject2.transform.position = position17;
						num += num12;
						num += 356;
						Vector3 position18 = gameObject3.transform.position;
						position18.x += num;
						gameObject3.transform.position = position18;
						num += num13;
					}
					StartCoroutine("threadActive", section);
					StartCoroutine("threadActive", gameObject2);
					StartCoroutine("threadActive", gameObject3);
				}
				else if (array.length == 6)
				{
					int layout = RuntimeServices.UnboxInt32(array[0]);
					section = (GameObject)array[1];
					num = 296;
					GameObject gameObject4 = (GameObject)array[2];
					int num27 = 247;
					GameObject gameObject5 = (GameObject)array[3];
					int num28 = 216;
					GameObject gameObject6 = (GameObject)array[4];
					int num29 = 247;
					try
					{
						section.transform.parent = levelNode.transform;
						section.transform.position = section.transform.position + levelNode.transform.position;
						gameObject4.transform.parent = levelNode.transform;
						gameObject4.transform.position = gameObject4.transform.position + levelNode.transform.position;
						num += 128;
						Vector3 position19 = gameObject4.transform.position;
						position19.x += num;
						gameObject4.transform.position = position19;
						num += num27;
						gameObject5.transform.parent = levelNode.transform;
						gameObject5.transform.position = gameObject5.transform.position + levelNode.transform.position;
						num += 128;
						Vector3 position20 = gameObject5.transform.position;
						position20.x += num;
						gameObject5.transform.position = position20;
						num += num28;
						gameObject6.transform.parent = levelNode.transform;
						gameObject6.transform.position = gameObject6.transform.position + levelNode.transform.position;
						num += 128;
						Vector3 position21 = gameObject6.transform.position;
						position21.x += num;
						gameObject6.transform.position = position21;
						num += num29;
						StartCoroutine("threadActive", section);
						StartCoroutine("threadActive", gameObject4);
						StartCoroutine("threadActive", gameObject5);
						StartCoroutine("threadActive", gameObject6);
					}
					catch (Exception)
					{
						return;
					}
				}
				try
				{
					if (section.name.Equals("Item(Clone)") || section.name.Equals("Painting1(Clone)"))
					{
						Vector3 position22 = section.transform.position;
						position22.y = -230;
						section.transform.position = position22;
					}
					else if (section.name.Equals("PS_Do-0(Clone)") || section.name.Equals("PS_Do-0"))
					{
						Vector3 position23 = section.transform.position;
						position23.y = -300;
						section.transform.position = position23;
					}
					else
					{
						Vector3 position24 = section.transform.position;
						position24.y = 0;
						section.transform.position = position24;
					}
					nextStep = section.transform.position.x + num;
					if (isDebug)
					{
						Debug.Log(RuntimeServices.op_Addition("displayGamePatterns---------------->", nextStep));
						Debug.Log(RuntimeServices.op_Addition("array[0]---------------->", array[0]));
						Debug.Log(RuntimeServices.op_Addition("array[1]---------------->", array[1]));
					}
				}
				catch (Exception)
				{
				}
			}
		}
	}

	public virtual void threadActive(GameObject obj)
	{
		obj.SetActive(true);
	}

	public virtual void patternActive()
	{
		DifficultyLevel currentDifficultyLevel = GameManager.currentDifficultyLevel;
		if (currentDifficultyLevel != DifficultyLevel.VeryEasy)
		{
			if (currentDifficultyLevel != DifficultyLevel.Easy)
			{
				if (currentDifficultyLevel != DifficultyLevel.Normal)
				{
					if (currentDifficultyLevel != DifficultyLevel.Hard)
					{
						if (currentDifficultyLevel == DifficultyLevel.VeryHard)
						{
							Vector3 position = hardGamePatternsGameObjectTransform.position;
							position.x = myTransform.position.x + 1024f;
							hardGamePatternsGameObjectTransform.position = position;
						}
					}
					else
					{
						if (normalGamePatternsGameObject.activeSelf)
						{
							normalGamePatternsGameObject.SetActive(false);
							StartCoroutine("threadActive", hardGamePatternsGameObject);
						}
						Vector3 position2 = hardGamePatternsGameObjectTransform.position;
						position2.x = myTransform.position.x + 1024f;
						hardGamePatternsGameObjectTransform.position = position2;
					}
				}
				else
				{
					if (easyGamePatternsGameObject.activeSelf)
					{
						easyGamePatternsGameObject.SetActive(false);
						StartCoroutine("threadActive", normalGamePatternsGameObject);
					}
					Vector3 position3 = normalGamePatternsGameObjectTransform.position;
					position3.x = myTransform.position.x + 1024f;
					normalGamePatternsGameObjectTransform.position = position3;
				}
			}
			else
			{
				if (veryEasyGamePatternsGameObject.activeSelf)
				{
					veryEasyGamePatternsGameObject.SetActive(false);
					StartCoroutine("threadActive", easyGamePatternsGameObject);
				}
				Vector3 position4 = easyGamePatternsGameObjectTransform.position;
				position4.x = myTransform.position.x + 1024f;
				easyGamePatternsGameObjectTransform.position = position4;
			}
		}
		else
		{
			Vector3 position5 = veryEasyGamePatternsGameObjectTransform.position;
			position5.x = myTransform.position.x + 1024f;
			veryEasyGamePatternsGameObjectTransform.position = position5;
		}
	}

	public virtual void LateUpdate()
	{
		diff = (int)GameManager.currentDifficultyLevel;
		this.displayBackgroud();
		this.displayGameLayer();
		if (forceSpawn && GameManager.currentDifficultyLevel == DifficultyLevel.VeryEasy)
		{
			forceSpawn = false;
		}
		level = (int)(GameManager.currentDifficultyLevel + 1);
		if (level >= GameManager.main.distanceForDifficultyLevel.Length)
		{
			level = 4;
		}
		dist = GameManager.main.distanceForDifficultyLevel[level] - GameManager.distance;
		if (count_FPS > 5 && dist < 100 * (diff + 1) && Time.deltaTime < 0.017f)
		{
			DifficultyLevel currentDifficultyLevel = GameManager.currentDifficultyLevel;
			if (currentDifficultyLevel != DifficultyLevel.VeryEasy)
			{
				if (currentDifficultyLevel != DifficultyLevel.Easy)
				{
					if (currentDifficultyLevel == DifficultyLevel.Normal)
					{
						hardGamePatterns.InitGameObjects();
					}
				}
				else
				{
					normalGamePatterns.InitGameObjects();
				}
			}
			else
			{
				easyGamePatterns.InitGameObjects();
			}
		}
		count_FPS++;
	}

	public GameObject museumStart;

	public GameObject[] museums;

	public GameObject museumEnd;

	private bool displayMuseumEnd;

	public GameObject egyptStart;

	public GameObject[] egypts;

	public GameObject egyptEnd;

	private bool displayEgyptStart;

	public GameObject archiveStart;

	public GameObject[] archives;

	public GameObject archiveEnd;

	public GameObject transitionFull;

	private Transform myTransform;

	private int gameLayerStep;

	private int museumsIndex;

	private int egyptIndex;

	private int archiveIndex;

	public GameObject sky;

	private Transform skyTransform;

	public GameObject farRoot;

	public GameObject[] farObjects;

	private int farIndex;

	private int farStep;

	public GameObject midFarRoot;

	public GameObject[] midFarObjects;

	public GameObject midNearRoot;

	public GameObject[] midNearObjects;

	private int[] midNearObjectWidth;

	private int midNearObjectDefaultStep;

	private int midNearObjectNextStep;

	private int midNearObjectIndex;

	public GameObject nearRoot;

	public GameObject[] nearObjects;

	private int nearObjectNextStep;

	private int nearObjectIndex;

	private float museumStartTime;

	private float egyptStartTime;

	private float archiveStartTime;

	private int positionY;

	private LevelID currentGameLevel;

	private int currentLevelCycleStep;

	public LevelCycleStep[] levelCycle;

	private float startlevelOffset;

	private float nextStep;

	public GameObject levelNode;

	public GamePatternsVeryEasy veryEasyGamePatterns;

	public GameObject veryEasyGamePatternsGameObject;

	private Transform veryEasyGamePatternsGameObjectTransform;

	public GamePatternsEasy easyGamePatterns;

	public GameObject easyGamePatternsGameObject;

	private Transform easyGamePatternsGameObjectTransform;

	public GamePatternsNormal normalGamePatterns;

	public GameObject normalGamePatternsGameObject;

	private Transform normalGamePatternsGameObjectTransform;

	public GamePatternsHard hardGamePatterns;

	public GameObject hardGamePatternsGameObject;

	private Transform hardGamePatternsGameObjectTransform;

	private int sw;

	private int farCount;

	private int midFarCount;

	private int midNearCount;

	private bool isDebug;

	private bool forceSpawn;

	private int count;

	private UnityScript.Lang.Array array;

	private GameObject section;

	public int level;

	public float dist;

	public int diff;

	private int count_FPS;
}
