/*
 * Builds an endless side-scrolling scene around this object's x position, with parallax background
 * layers, a themed "game layer" of level pieces, and obstacle patterns chosen by difficulty.
 * Update fetches and places obstacle patterns. LateUpdate scrolls and recycles the background and
 * then extends the game layer. The game layer is a strip of pieces laid end to end at the running
 * x cursor gameLayerStep, and levelCycle sets which theme is laid and for how long. Patterns are
 * chained by nextStep: each fetched pattern sets the x this object must reach before the next one
 * is placed.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MyLayerGeneration : MonoBehaviour
{
	/// <summary>
	/// Starting values for the placement cursors. gameLayerStep starts at -560 and Start adds 1820,
	/// so the first game layer piece goes at x 1260. The midNear and near cursors begin at object
	/// indices 4 and 3.
	/// </summary>
	public MyLayerGeneration()
	{
		gameLayerStep = -560;
		museumsIndex = 1;
		farStep = 1120;
		// Widths of the 14 mid-near objects, indexed in step with midNearObjects. displayMidNear
		// wraps its index at 14, so both arrays must have at least 14 entries.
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

	/// <summary>
	/// Caches the four pattern container transforms so that patternActive can move them every frame
	/// without a lookup.
	/// </summary>
	public virtual void Awake()
	{
		veryEasyGamePatternsGameObjectTransform = veryEasyGamePatternsGameObject.transform;
		easyGamePatternsGameObjectTransform = easyGamePatternsGameObject.transform;
		normalGamePatternsGameObjectTransform = normalGamePatternsGameObject.transform;
		hardGamePatternsGameObjectTransform = hardGamePatternsGameObject.transform;
	}

	/// <summary>
	/// Resets the level cycle to its first step with Level1, and starts the museum timer now. The
	/// first museum stretch is therefore timed from Start, not from its first piece.
	/// </summary>
	public virtual void Start()
	{
		myTransform = transform;
		skyTransform = sky.transform;
		// Cast to int once, so later sw / 2 uses integer division; for example, 1023 gives 511.
		sw = (int)GameManager.main.screenWidthReference;
		currentLevelCycleStep = 0;
		currentGameLevel = LevelID.Level1;
		museumStartTime = Time.time;
		// -560 + 1820 = 1260, the x of the first game layer piece.
		gameLayerStep += 1820;
	}

	public virtual void Update()
	{
		this.displayGamePatterns();
	}

	public virtual void displayBackgroud()
	{
		this.displaySky();
		// When the measured FPS is not above the limit, the two farthest layers are switched off
		// and not scrolled. This method only deactivates them.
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

	/// <summary>
	/// Keeps the sky fixed relative to this object, 560 units to its left, so the sky does not show
	/// parallax.
	/// </summary>
	public virtual void displaySky()
	{
		Vector3 position = skyTransform.position;
		position.x = myTransform.position.x - 560f;
		skyTransform.position = position;
	}

	/// <summary>
	/// Places at most one piece per call, and only once the right screen edge passes 560 short of
	/// the cursor. With the cursor at 1260, that means this x plus half the screen width must
	/// exceed 700. Called every LateUpdate, this keeps laying pieces just ahead of the view.
	/// </summary>
	public virtual void displayGameLayer()
	{
		if (myTransform.position.x + GameManager.main.screenWidthReference / 2f <= gameLayerStep - 560)
		{
			return;
		}
		// Level2 lays Egypt pieces and Level3 lays archive pieces. Level1 and any other level
		// value lay museum pieces.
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
		// A start time of 0 means "not started", so the end sequence cannot fire until a regular
		// piece has started the timer. The duration comes from the current levelCycle entry.
		if (museumStartTime != 0f && Time.time - museumStartTime > levelCycle[currentLevelCycleStep].duration)
		{
			// End sequence, traced with the cursor at 5100: the end piece goes at 5100 and the
			// transition piece at 5260. The cursor then jumps to 11660, and switchGameLayerStart
			// puts the next theme's start piece there, leaving the cursor at 12140.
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
			// Advances the cycle and wraps to the first entry after the last, so the themes repeat
			// in levelCycle order.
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
			// Wraps the index once it reaches the array length. The GameObjects are reused in turn
			// by moving them, not by creating new ones, and museumsIndex starts at 1, so the first
			// regular museum piece is entry 1.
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
			// Each museum piece takes 1920 units.
			gameLayerStep += 1920;
		}
	}

	public virtual void displayEgypt()
	{
		// Same timed sequence as displayMuseum, using its own timer and piece pool. The end piece
		// also takes 160 units and each regular piece 1920.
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
			// egyptIndex starts at 0, so Egypt pieces begin with entry 0.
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
		// Archive pieces are narrower. The end piece and each regular piece advance the cursor by
		// 480, and the transition is still followed by a 6400 jump.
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

	/// <summary>
	/// Called right after currentGameLevel changes. It puts that level's start piece at the cursor
	/// and advances it by 480 in every case, even for a level value with no start piece.
	/// </summary>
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

	/// <summary>
	/// Scrolls the far layer at 0.9 of the level offset, the strongest parallax factor, so it
	/// appears to move slowest. The recycle scan runs only when the counter passes 30: first on the
	/// 32nd call, then about every 31 calls.
	/// </summary>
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

	/// <summary>
	/// Any far object whose x is more than 800 units left of the level offset is moved to just past
	/// the right screen edge. For example, with this x at 2000 and sw 1024, it goes to 2000 + 512 +
	/// 161 = 2673. Only x changes.
	/// </summary>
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

	/// <summary>
	/// Mid-far layer: parallax factor 0.8, with the recycle scan about every 46 calls.
	/// </summary>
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

	/// <summary>
	/// Same recycling as setFarPosition, with a 240 offset past the right edge.
	/// </summary>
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

	/// <summary>
	/// Parallax factor 0.5. The objects are chained end to end: the current one is at
	/// midNearObjectIndex, and the next is placed when the right screen edge passes the middle of
	/// the current one.
	/// </summary>
	public virtual void displayMidNear()
	{
		Vector3 position = midNearRoot.transform.position;
		position.x = GameManager.levelOffset * 0.5f;
		midNearRoot.transform.position = position;
		// Starting trace: the index is 4 and width[4] is 530, so the first switch fires when this
		// x plus half the screen width exceeds 1842 + 265 = 2107.
		if (myTransform.position.x + GameManager.main.screenWidthReference / 2f > midNearObjectNextStep + this.midNearObjectWidth[midNearObjectIndex] / 2)
		{
			// Places the next object 100 units after the current object's right end, taking the
			// current object's x as its left end. For example, x 1842 and width 530 give 2472.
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
			// Every mid-near object is set to y -197.
			position3.y = -197;
			midNearObjects[midNearObjectIndex].transform.position = position3;
		}
	}

	/// <summary>
	/// Near layer, parallax factor 0.3. The same chaining works with a fixed width of 56, so the
	/// trigger is 28 past the cursor.
	/// </summary>
	public virtual void displayNear()
	{
		Vector3 position = nearRoot.transform.position;
		position.x = GameManager.levelOffset * 0.3f;
		nearRoot.transform.position = position;
		if (myTransform.position.x + GameManager.main.screenWidthReference / 2f > nearObjectNextStep + 56 / 2)
		{
			// The next object goes 556 units after the current one's x. The index cycles through 4
			// objects, so nearObjects must have at least 4.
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

	/// <summary>
	/// Moves the pattern containers first, so the container for the current difficulty is ahead of
	/// this object before a pattern is taken from its pool.
	/// </summary>
	public virtual void displayGamePatterns()
	{
		this.patternActive();
		// For the first second after the game starts, this only records the level offset and
		// places no patterns.
		if (Time.time < GameManager.startTime + 1f)
		{
			startlevelOffset = GameManager.levelOffset;
		}
		else if (myTransform.position.x >= nextStep)
		{
			// VeryHard draws from the hard pool, and an unrecognised difficulty draws from the
			// very easy pool.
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
			// The pattern array's length selects its shape. Length 2 is [section, width]. Lengths
			// 4, 5 and 6 are [layout, then 2, 3 or 4 sections, then one more element not read
			// here].
			if (array != null && array.length > 0)
			{
				int width = 0;
				if (array.length == 2)
				{
					// Single-section patterns carry their own width. Any failure while reading or
					// positioning returns early, leaving nextStep unchanged, so a new pattern is
					// requested on the next frame.
					section = (GameObject)array[0];
					try
					{
						width = RuntimeServices.UnboxInt32(array[1]);
						// Each section is reparented under levelNode and then shifted by
						// levelNode's world position. Its stored position is therefore treated as
						// an offset from levelNode, and z is then zeroed in local space.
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
					GameObject secondSection = (GameObject)array[2];
					// Two sections: the first is 467 wide. In layout 3, for example, the second
					// starts 467 + 128 = 595 along, and the total width is 595 + 247 = 842. Any
					// other layout value keeps width 467 and does not shift the second section.
					width = 467;
					int secondWidth = 247;
					section.transform.parent = levelNode.transform;
					section.transform.position = section.transform.position + levelNode.transform.position;
					secondSection.transform.parent = levelNode.transform;
					secondSection.transform.position = secondSection.transform.position + levelNode.transform.position;
					if (layout == 3)
					{
						width += 128;
						Vector3 position2 = secondSection.transform.position;
						position2.x += width;
						secondSection.transform.position = position2;
						width += secondWidth;
					}
					if (layout == 4)
					{
						width += 356;
						Vector3 position3 = secondSection.transform.position;
						position3.x += width;
						secondSection.transform.position = position3;
						width += 247;
					}
					// Layout 5 overrides the first width to 431. The second section goes at 559 +
					// 64 = 623, but the total width is 559 + 296 = 855, without the extra 64.
					if (layout == 5)
					{
						width = 431;
						secondWidth = 296;
						width += 128;
						Vector3 position4 = secondSection.transform.position;
						position4.x += width + 64;
						secondSection.transform.position = position4;
						width += secondWidth;
					}
					if (layout == 6)
					{
						width = 440;
						secondWidth = 159;
						width += 128;
						Vector3 position5 = secondSection.transform.position;
						position5.x += width;
						secondSection.transform.position = position5;
						width += secondWidth;
					}
					if (layout == 7)
					{
						width = 440;
						secondWidth = 400;
						width += 128;
						Vector3 position6 = secondSection.transform.position;
						position6.x += width;
						secondSection.transform.position = position6;
						width += secondWidth;
					}
					StartCoroutine("threadActive", section);
					StartCoroutine("threadActive", secondSection);
				}
				else if (array.length == 5)
				{
					int layout = RuntimeServices.UnboxInt32(array[0]);
					section = (GameObject)array[1];
					GameObject secondSection = (GameObject)array[2];
					GameObject thirdSection = (GameObject)array[3];
					int secondWidth;
					int thirdWidth;
					// Three sections: all are reparented and offset before any layout shift. A
					// failure here returns before any are activated.
					try
					{
						section.transform.parent = levelNode.transform;
						section.transform.position = section.transform.position + levelNode.transform.position;
						secondSection.transform.parent = levelNode.transform;
						secondSection.transform.position = secondSection.transform.position + levelNode.transform.position;
						thirdSection.transform.parent = levelNode.transform;
						thirdSection.transform.position = thirdSection.transform.position + levelNode.transform.position;
					}
					catch (Exception)
					{
						return;
					}
					// Layout 1 trace: the second section goes at 296 + 128 = 424 and the third at
					// 424 + 247 + 128 = 799, for a total width of 799 + 296 = 1095. Layouts 2 and
					// 6 use 356 gaps, and layout 3 uses one 128 gap and one 356 gap. A layout
					// outside 1–6 leaves width 0.
					if (layout == 1)
					{
						width = 296;
						secondWidth = 247;
						thirdWidth = 296;
						width += 128;
						Vector3 position7 = secondSection.transform.position;
						position7.x += width;
						secondSection.transform.position = position7;
						width += secondWidth;
						width += 128;
						Vector3 position8 = thirdSection.transform.position;
						position8.x += width;
						thirdSection.transform.position = position8;
						width += thirdWidth;
					}
					if (layout == 2)
					{
						width = 296;
						secondWidth = 247;
						thirdWidth = 247;
						width += 356;
						Vector3 position9 = secondSection.transform.position;
						position9.x += width;
						secondSection.transform.position = position9;
						width += secondWidth;
						width += 356;
						Vector3 position10 = thirdSection.transform.position;
						position10.x += width;
						thirdSection.transform.position = position10;
						width += thirdWidth;
					}
					if (layout == 3)
					{
						width = 296;
						secondWidth = 247;
						thirdWidth = 296;
						width += 128;
						Vector3 position11 = secondSection.transform.position;
						position11.x += width;
						secondSection.transform.position = position11;
						width += secondWidth;
						width += 356;
						Vector3 position12 = thirdSection.transform.position;
						position12.x += width;
						thirdSection.transform.position = position12;
						width += thirdWidth;
					}
					if (layout == 4)
					{
						width = 596;
						secondWidth = 247;
						thirdWidth = 159;
						width += 128;
						Vector3 position13 = secondSection.transform.position;
						position13.x += width;
						secondSection.transform.position = position13;
						width += secondWidth;
						width += 128;
						Vector3 position14 = thirdSection.transform.position;
						position14.x += width;
						thirdSection.transform.position = position14;
						width += thirdWidth;
					}
					if (layout == 5)
					{
						width = 310;
						secondWidth = 150;
						thirdWidth = 310;
						width += 128;
						Vector3 position15 = secondSection.transform.position;
						position15.x += width;
						secondSection.transform.position = position15;
						width += secondWidth;
						width += 128;
						Vector3 position16 = thirdSection.transform.position;
						position16.x += width;
						thirdSection.transform.position = position16;
						width += thirdWidth;
					}
					if (layout == 6)
					{
						width = 216;
						secondWidth = 296;
						thirdWidth = 216;
						width += 356;
						Vector3 position17 = secondSection.transform.position;
						position17.x += width;
						secondSection.transform.position = position17;
						width += secondWidth;
						width += 356;
						Vector3 position18 = thirdSection.transform.position;
						position18.x += width;
						thirdSection.transform.position = position18;
						width += thirdWidth;
					}
					StartCoroutine("threadActive", section);
					StartCoroutine("threadActive", secondSection);
					StartCoroutine("threadActive", thirdSection);
				}
				else if (array.length == 6)
				{
					int layout = RuntimeServices.UnboxInt32(array[0]);
					section = (GameObject)array[1];
					// Four sections with fixed widths and 128 gaps. The second starts at 424, the
					// third at 799 and the fourth at 1143, for a total width of 1390.
					width = 296;
					GameObject secondSection = (GameObject)array[2];
					int secondWidth = 247;
					GameObject thirdSection = (GameObject)array[3];
					int thirdWidth = 216;
					GameObject fourthSection = (GameObject)array[4];
					int fourthWidth = 247;
					try
					{
						section.transform.parent = levelNode.transform;
						section.transform.position = section.transform.position + levelNode.transform.position;
						secondSection.transform.parent = levelNode.transform;
						secondSection.transform.position = secondSection.transform.position + levelNode.transform.position;
						width += 128;
						Vector3 position19 = secondSection.transform.position;
						position19.x += width;
						secondSection.transform.position = position19;
						width += secondWidth;
						thirdSection.transform.parent = levelNode.transform;
						thirdSection.transform.position = thirdSection.transform.position + levelNode.transform.position;
						width += 128;
						Vector3 position20 = thirdSection.transform.position;
						position20.x += width;
						thirdSection.transform.position = position20;
						width += thirdWidth;
						fourthSection.transform.parent = levelNode.transform;
						fourthSection.transform.position = fourthSection.transform.position + levelNode.transform.position;
						width += 128;
						Vector3 position21 = fourthSection.transform.position;
						position21.x += width;
						fourthSection.transform.position = position21;
						width += fourthWidth;
						StartCoroutine("threadActive", section);
						StartCoroutine("threadActive", secondSection);
						StartCoroutine("threadActive", thirdSection);
						StartCoroutine("threadActive", fourthSection);
					}
					catch (Exception)
					{
						return;
					}
				}
				try
				{
					// The vertical position of the first section depends on its instance name:
					// -230 for the two listed item names, -300 for the listed name with or without
					// the clone suffix, and 0 for all others. Only the first section is moved
					// vertically.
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
					// The next pattern is requested once this object's x reaches the first
					// section's x plus the total pattern width. Patterns are thereby chained end
					// to end ahead of this object.
					nextStep = section.transform.position.x + width;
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

	/// <summary>
	/// Activates the given object. It is reached through StartCoroutine with its method name and
	/// the object as argument.
	/// </summary>
	public virtual void threadActive(GameObject obj)
	{
		obj.SetActive(true);
	}

	/// <summary>
	/// Keeps the active difficulty's pattern container 1024 units ahead of this object. The first
	/// time a higher tier is seen while the previous tier's container is still active, the previous
	/// container is disabled and the new one is activated.
	/// </summary>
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
						// VeryHard keeps using the hard container. It only moves it, because the
						// Hard branch already performed the switch.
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

	/// <summary>
	/// Runs after every Update, so the background and game layer follow this object's position for
	/// the frame.
	/// </summary>
	public virtual void LateUpdate()
	{
		diff = (int)GameManager.currentDifficultyLevel;
		this.displayBackgroud();
		this.displayGameLayer();
		if (forceSpawn && GameManager.currentDifficultyLevel == DifficultyLevel.VeryEasy)
		{
			forceSpawn = false;
		}
		// Index of the next difficulty's distance threshold. If the next difficulty's integer
		// value is past the end of the table, index 4 is used, which assumes the table has at
		// least 5 entries.
		level = (int)(GameManager.currentDifficultyLevel + 1);
		if (level >= GameManager.main.distanceForDifficultyLevel.Length)
		{
			level = 4;
		}
		// Remaining distance until the next difficulty begins.
		dist = GameManager.main.distanceForDifficultyLevel[level] - GameManager.distance;
		// Preloads the next tier's pattern objects when three things hold: more than 5 frames have
		// passed, the next difficulty is close, and the last frame took under 0.017 s. "Close"
		// means within 100 × (d + 1) units, where d is the difficulty's integer value; for d = 1,
		// that is 200 units. The preload repeats on every frame that meets these conditions.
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

	/// <summary>
	/// World x where the next game layer piece will be placed. It only increases.
	/// </summary>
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

	/// <summary>
	/// Zero marks the timer as not running. The timer is set when the first regular piece of that
	/// theme is placed, and cleared when the end sequence runs.
	/// </summary>
	private float museumStartTime;

	private float egyptStartTime;

	private float archiveStartTime;

	/// <summary>
	/// y for every game layer piece placed by this component.
	/// </summary>
	private int positionY;

	private LevelID currentGameLevel;

	private int currentLevelCycleStep;

	/// <summary>
	/// Each entry supplies a duration and a levelID. The duration is compared against the elapsed
	/// seconds since the current theme's timer started.
	/// </summary>
	public LevelCycleStep[] levelCycle;

	private float startlevelOffset;

	/// <summary>
	/// x this object must reach before another pattern is placed. It starts at 0, so a pattern is
	/// placed on the first frame after the one-second start window.
	/// </summary>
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

	/// <summary>
	/// Last pattern array returned by a pool. It is kept between frames, and its first two elements
	/// are logged in debug mode.
	/// </summary>
	private UnityScript.Lang.Array array;

	private GameObject section;

	public int level;

	public float dist;

	public int diff;

	/// <summary>
	/// Frames seen by LateUpdate. No preloading happens until this exceeds 5.
	/// </summary>
	private int count_FPS;
}
