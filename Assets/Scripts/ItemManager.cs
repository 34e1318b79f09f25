/*
 * Behaviour for collectable pickups. For paintings it rolls a rarity level and a collection and
 * shows the matching sprite. For bonus items it rolls one of fifteen bonuses and keeps it only if
 * that bonus is unlocked in PlayerPrefs, otherwise it destroys itself. Start does all selection;
 * OnEnable re-arms an item's depth and collider when it is reused. threadItemDisable shifts an
 * on-screen item left by the cached half screen width.
 */
using UnityEngine;


[System.Serializable]
public class ItemManager : ObjectManager
{
	public int value;
	public int collectorLevel;
	public ItemType itemName;
	public int iPainting;
	public string sCollection;
	public bool isBonusIG;
	private  exSprite sp;
	private int screenWidthOfHalf;

	public ItemManager()
	{
		this.itemName = ItemType.None;
		// `type` is inherited from ObjectManager; a value left at None here falls back to Diamond.
		if (type == ObjectType.None)
		{
			type = ObjectType.Diamond;
		}
	}

	public override void Awake()
	{
	}

	public override void Start()
	{
		// Half the reference width is cached here so threadItemDisable can use it later; with a
		// width of 1024 it is 512.
		this.screenWidthOfHalf = ((int)(GameManager.main.screenWidthReference / 2));
		this.sp = ((exSprite)base.gameObject.GetComponent(typeof(exSprite)));
		int spriteIndex;
		bool itemUnlocked = false;
		if (type == ObjectType.Painting)
		{
			// The global Unity random seed comes from whole seconds elapsed since the game start
			// plus this instance's ID. Items spawned in the same second therefore still roll
			// differently.
			Random.seed = ((int)(Time.time - GameManager.startTime)) + GetInstanceID();
			float roll = Random.Range(0f, 1f);
			float collectionRoll = Random.Range(0f, 1f);
			this.iPainting = 1;
			int collectionIndex = 1;
			this.sCollection = string.Empty;
			string[] skillSlot = new string[]
			{
				"Skill Collec 1 Unlocked",
				"Skill Collec 2 Unlocked",
				"Skill Collec 3 Unlocked"
			};
			// Later slots overwrite earlier ones, so the highest unlocked slot sets
			// collectorLevel. If none is unlocked, the field keeps its serialized value.
			for (int j = 0; j < 3; j++)
			{
				if (PlayerPrefs.GetInt(skillSlot[j]) == 1)
				{
					this.collectorLevel = j + 1;
				}
			}
			// Chances of iPainting 4/3/2/1 per collectorLevel: level 1 is 15/22/28/35%, level 2 is
			// 20/24/26/30%, level 3 is 25% each, and any other level is 10/20/30/40%. For example,
			// a roll of 0.5 at level 0 falls in (0.3, 0.6] and gives 2.
			switch (this.collectorLevel)
			{
			case 1:
				if (roll <= 0.15f)
				{
					this.iPainting = 4;
				}
				if (roll > 0.15f && roll <= 0.37f)
				{
					this.iPainting = 3;
				}
				if (roll > 0.37f && roll <= 0.65f)
				{
					this.iPainting = 2;
				}
				if (roll > 0.65f)
				{
					this.iPainting = 1;
				}
				break;
			case 2:
				if (roll <= 0.2f)
				{
					this.iPainting = 4;
				}
				if (roll > 0.2f && roll <= 0.44f)
				{
					this.iPainting = 3;
				}
				if (roll > 0.44f && roll <= 0.7f)
				{
					this.iPainting = 2;
				}
				if (roll > 0.7f)
				{
					this.iPainting = 1;
				}
				break;
			case 3:
				if (roll <= 0.25f)
				{
					this.iPainting = 4;
				}
				if (roll > 0.25f && roll <= 0.5f)
				{
					this.iPainting = 3;
				}
				if (roll > 0.5f && roll <= 0.75f)
				{
					this.iPainting = 2;
				}
				if (roll > 0.75f)
				{
					this.iPainting = 1;
				}
				break;
			default:
				if (roll <= 0.1f)
				{
					this.iPainting = 4;
				}
				if (roll > 0.1f && roll <= 0.3f)
				{
					this.iPainting = 3;
				}
				if (roll > 0.3f && roll <= 0.6f)
				{
					this.iPainting = 2;
				}
				if (roll > 0.6f)
				{
					this.iPainting = 1;
				}
				break;
			}
			// The collection roll maps to indices 6 down to 1 with chances of 8, 10, 13, 18, 23
			// and 28%. A roll of 0.8 gives index 1.
			roll = collectionRoll;
			if (roll <= 0.08f)
			{
				collectionIndex = 6;
				this.sCollection = "Bruegel";
			}
			if (roll > 0.08f && roll <= 0.18f)
			{
				collectionIndex = 5;
				this.sCollection = "Picasso";
			}
			if (roll > 0.18f && roll <= 0.31f)
			{
				collectionIndex = 4;
				this.sCollection = "Delatour";
			}
			if (roll > 0.31f && roll <= 0.49f)
			{
				collectionIndex = 3;
				this.sCollection = "Delacroix";
			}
			if (roll > 0.49f && roll <= 0.72f)
			{
				collectionIndex = 2;
				this.sCollection = "Vangogh";
			}
			if (roll > 0.72f)
			{
				collectionIndex = 1;
				this.sCollection = "Ixmelix";
			}
			try
			{
				// The sprite name is built as "Item-Coll-0" plus the index, for example
				// "Item-Coll-03". A negative index leaves the current sprite in place, while any
				// exception destroys the object.
				spriteIndex = this.sp.atlas.GetIndexByName("Item-Coll-0" + collectionIndex);
				if (spriteIndex >= 0)
				{
					this.sp.SetSprite(this.sp.atlas, spriteIndex, true);
				}
			}
			catch (System.Exception)
			{
				Destroy(base.gameObject);
			}
		}
		if (type == ObjectType.Item)
		{
			string s = string.Empty;
			if (!this.isBonusIG)
			{
				Random.seed = ((int)(Time.time - GameManager.startTime)) + GetInstanceID();
				// The integer overload excludes the upper bound, so the result is 0 to 14, one
				// case per bonus.
				int itemRoll = Random.Range(0, 15);
				switch (itemRoll)
				{
				case 0:
					// Each case keeps the bonus only if its unlock key is nonzero. Otherwise the
					// object is destroyed and itemUnlocked stays false, so no sprite lookup
					// follows.
					if (PlayerPrefs.GetInt("Bonus Oil 1 Unlocked") != 0)
					{
						s = "OilBottle1";
						this.itemName = ItemType.Oil_Bottle_1;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 1:
					if (PlayerPrefs.GetInt("Bonus Oil 2 Unlocked") != 0)
					{
						s = "OilBottle2";
						this.itemName = ItemType.Oil_Bottle_2;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 2:
					if (PlayerPrefs.GetInt("Bonus Oil 3 Unlocked") != 0)
					{
						s = "OilBottle3";
						this.itemName = ItemType.Oil_Bottle_3;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 3:
					if (PlayerPrefs.GetInt("Bonus Energy 1 Unlocked") != 0)
					{
						s = "RocketShoes1";
						this.itemName = ItemType.Rocket_Shoes_1;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 4:
					if (PlayerPrefs.GetInt("Bonus Energy 2 Unlocked") != 0)
					{
						s = "RocketShoes2";
						this.itemName = ItemType.Rocket_Shoes_2;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 5:
					if (PlayerPrefs.GetInt("Bonus Energy 3 Unlocked") != 0)
					{
						s = "RocketShoes3";
						this.itemName = ItemType.Rocket_Shoes_3;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 6:
					if (PlayerPrefs.GetInt("Bonus Elec 1 Unlocked") != 0)
					{
						s = "ElectroBreaker1";
						this.itemName = ItemType.Electro_Breaker_1;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 7:
					if (PlayerPrefs.GetInt("Bonus Elec 2 Unlocked") != 0)
					{
						s = "ElectroBreaker2";
						this.itemName = ItemType.Electro_Breaker_2;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 8:
					if (PlayerPrefs.GetInt("Bonus Elec 3 Unlocked") != 0)
					{
						s = "ElectroBreaker3";
						this.itemName = ItemType.Electro_Breaker_3;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 9:
					if (PlayerPrefs.GetInt("Bonus Score 1 Unlocked") != 0)
					{
						s = "ScoreX2";
						this.itemName = ItemType.ScoreX2;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 10:
					if (PlayerPrefs.GetInt("Bonus Score 2 Unlocked") != 0)
					{
						s = "ScoreX3";
						this.itemName = ItemType.ScoreX3;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 11:
					if (PlayerPrefs.GetInt("Bonus Score 3 Unlocked") != 0)
					{
						s = "ScoreX4";
						this.itemName = ItemType.ScoreX4;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 12:
					if (PlayerPrefs.GetInt("Bonus Vaccum 1 Unlocked") != 0)
					{
						s = "Vacuum1";
						this.itemName = ItemType.Vacuum_1;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 13:
					if (PlayerPrefs.GetInt("Bonus Vaccum 2 Unlocked") != 0)
					{
						s = "Vacuum2";
						this.itemName = ItemType.Vacuum_2;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				case 14:
					if (PlayerPrefs.GetInt("Bonus Vaccum 3 Unlocked") != 0)
					{
						s = "Vacuum3";
						this.itemName = ItemType.Vacuum_3;
						itemUnlocked = true;
					}
					else
					{
						Destroy(base.gameObject);
					}
					break;
				}
			}
			else
			{
				// Bonus-flagged items are destroyed without any roll.
				Destroy(base.gameObject);
			}
			if (itemUnlocked)
			{
				try
				{
					spriteIndex = this.sp.atlas.GetIndexByName(s);
					if (spriteIndex >= 0)
					{
						this.sp.SetSprite(this.sp.atlas, spriteIndex, true);
					}
				}
				catch (System.Exception)
				{
					Destroy(base.gameObject);
				}
			}
		}
	}

	public override void OnEnable()
	{
		if (type == ObjectType.Item)
		{
			Vector3 position = base.gameObject.transform.position;
			// A reused item is put back at depth -75 and its collider is turned back on.
			position.z = -75;
			base.gameObject.transform.position = position;
			base.gameObject.GetComponent<BoxCollider>().enabled = true;
		}
	}

	public override void OnDisable()
	{
	}

	public override void threadItemDisable()
	{
		if (type == ObjectType.Item)
		{
			try
			{
				// Only an item whose x lies within half a screen of the camera is moved. With a
				// half width of 512, it moves left by 462.
				if (base.gameObject.transform.position.x >= Camera.main.transform.position.x - this.screenWidthOfHalf)
				{
					if (base.gameObject.transform.position.x <= Camera.main.transform.position.x + this.screenWidthOfHalf)
					{
						Vector3 position = base.gameObject.transform.position;
						position.x -= this.screenWidthOfHalf - 50;
						base.gameObject.transform.position = position;
					}
				}
			}
			catch (System.Exception)
			{
				Debug.Log("Item->" + type + ":onDisable");
			}
		}
	}

	public override void Main()
	{
	}
}
