/*
 * Keeps static list-price tables for bonuses, gadgets, skills and outfits, plus matching
 * sale-price tables, on-sale flags, and reward tables for missions and successes. Start calls
 * UpdatePrices, which runs a chain of sale rules. Each rule reads PlayerPrefs values such as
 * per-outfit play time, diamond count and unlock flags, and when its conditions hold it flags
 * items on sale and writes a discounted price. FirstSale keeps a weekly rotation of three gadgets
 * in PlayerPrefs. The other rules only switch sales on, so a sale they set lasts as long as the
 * static tables do.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using System.Runtime.CompilerServices;
[Serializable]
public class ItemsValueHandler : MonoBehaviour
{
	public ItemsValueHandler()
	{
	}

	/// <summary>
	/// Indexed by (int)BONUS and parallel to bonusSales and areBonusOnSale, so all three must keep
	/// 15 entries and every BONUS value must fall in 0..14.
	/// </summary>
	[NonSerialized]
	private static int[] bonusPrices = new int[]
	{
		400,
		2400,
		7200,
		400,
		2400,
		7200,
		200,
		800,
		2400,
		400,
		2400,
		7200,
		200,
		960,
		2240
	};

	/// <summary>
	/// Starts equal to bonusPrices, so getBonusSale returns the list price until a sale rule
	/// overwrites an entry with the discounted price.
	/// </summary>
	[NonSerialized]
	private static int[] bonusSales = new int[]
	{
		400,
		2400,
		7200,
		400,
		2400,
		7200,
		200,
		800,
		2400,
		400,
		2400,
		7200,
		200,
		960,
		2240
	};

	/// <summary>
	/// All false at class load; only SecondSale and ThirdSale set entries, and nothing here clears
	/// them.
	/// </summary>
	[NonSerialized]
	private static bool[] areBonusOnSale = new bool[15];

	/// <summary>
	/// Indexed by (int)GADGETS; 12 entries, parallel to gadgetsSales and areGadgetsOnSale.
	/// </summary>
	[NonSerialized]
	private static int[] gadgetsPrices = new int[]
	{
		800,
		2000,
		5000,
		300,
		800,
		2000,
		800,
		2000,
		5000,
		2000,
		5000,
		12000
	};

	[NonSerialized]
	private static int[] gadgetsSales = new int[]
	{
		800,
		2000,
		5000,
		300,
		800,
		2000,
		800,
		2000,
		5000,
		2000,
		5000,
		12000
	};

	/// <summary>
	/// Set and cleared by FirstSale only.
	/// </summary>
	[NonSerialized]
	private static bool[] areGadgetsOnSale = new bool[12];

	/// <summary>
	/// Indexed by (int)SKILLS; 8 entries, parallel to skillsSales and areSkillsOnSale.
	/// </summary>
	[NonSerialized]
	private static int[] skillsPrices = new int[]
	{
		1480,
		4000,
		18000,
		880,
		2000,
		4000,
		10000,
		400
	};

	[NonSerialized]
	private static int[] skillsSales = new int[]
	{
		1480,
		4000,
		18000,
		880,
		2000,
		4000,
		10000,
		400
	};

	[NonSerialized]
	private static bool[] areSkillsOnSale = new bool[8];

	/// <summary>
	/// Indexed by (int)OUTFITS; 14 entries, parallel to outfitsSales and areOutfitsOnSale.
	/// </summary>
	[NonSerialized]
	private static int[] outfitsPrices = new int[]
	{
		0,
		200,
		100,
		2000,
		400,
		200,
		400,
		0,
		100,
		400,
		200,
		2000,
		400,
		200
	};

	[NonSerialized]
	private static int[] outfitsSales = new int[]
	{
		0,
		200,
		100,
		2000,
		400,
		200,
		400,
		0,
		100,
		400,
		200,
		2000,
		400,
		200
	};

	[NonSerialized]
	private static bool[] areOutfitsOnSale = new bool[14];

	/// <summary>
	/// Read only through GetMissionDia, which guards the 0..20 range.
	/// </summary>
	[NonSerialized]
	private static int[] missionDiamonds = new int[]
	{
		150,
		300,
		500,
		250,
		50,
		50,
		200,
		250,
		200,
		100,
		50,
		400,
		300,
		100,
		200,
		50,
		150,
		50,
		50,
		100,
		100
	};

	/// <summary>
	/// Read only through GetSuccessCup, which guards the 0..17 range.
	/// </summary>
	[NonSerialized]
	private static int[] successCup = new int[]
	{
		20,
		50,
		30,
		20,
		20,
		10,
		10,
		10,
		30,
		40,
		50,
		30,
		20,
		20,
		30,
		10,
		20,
		30
	};

	/// <summary>
	/// The three gadget slots drawn by FirstSale, each a distinct value in 0..7.
	/// </summary>
	[NonSerialized]
	private static int[] ItemsOnSaleIndex = new int[3];

	/// <summary>
	/// Draw pool reused by FirstSale; it is cleared before each refill so earlier draws cannot leak
	/// in.
	/// </summary>
	[NonSerialized]
	private static UnityScript.Lang.Array ItemsList = new UnityScript.Lang.Array();

	public virtual void Start()
	{
		UpdatePrices();
	}

	/// <summary>
	/// The rules write to separate tables, except that Sixth, Seventh and Eighth each touch
	/// different outfits, so their order does not change the result.
	/// </summary>
	public static void UpdatePrices()
	{
		FirstSale();
		SecondSale();
		ThirdSale();
		FourthSale();
		SixthSale();
		SeventhSale();
		EighthSale();
	}

	private static int getGameTime()
	{
		// Sums the 14 per-outfit time counters; a key that was never saved reads as 0, so a fresh
		// profile totals 0.
		return PlayerPrefs.GetInt("Outfit M Robber Time") + PlayerPrefs.GetInt("Outfit M Santaclaus Time") + PlayerPrefs.GetInt("Outfit M Student Time") + PlayerPrefs.GetInt("Outfit M Hitech Time") + PlayerPrefs.GetInt("Outfit M Robin Time") + PlayerPrefs.GetInt("Outfit M Gangster Time") + PlayerPrefs.GetInt("Outfit M Fox Time") + PlayerPrefs.GetInt("Outfit F Robber Time") + PlayerPrefs.GetInt("Outfit F Secret Time") + PlayerPrefs.GetInt("Outfit F Davis Time") + PlayerPrefs.GetInt("Outfit F Jogger Time") + PlayerPrefs.GetInt("Outfit F Gothic Time") + PlayerPrefs.GetInt("Outfit F School Time") + PlayerPrefs.GetInt("Outfit F Sexy Time");
	}

	/// <summary>
	/// True only when at least one listed male outfit and at least one listed female outfit have an
	/// Unlocked value of 1; the Robber outfits are not checked.
	/// </summary>
	private static bool aMaleAndFemaleOutfitsUnlocked()
	{
		bool unlocked = false;
		if (PlayerPrefs.GetInt("Outfit M Santaclaus Unlocked") == 1 || PlayerPrefs.GetInt("Outfit M Student Unlocked") == 1 || PlayerPrefs.GetInt("Outfit M Hitech Unlocked") == 1 || PlayerPrefs.GetInt("Outfit M Robin Unlocked") == 1 || PlayerPrefs.GetInt("Outfit M Gangster Unlocked") == 1 || PlayerPrefs.GetInt("Outfit M Fox Unlocked") == 1)
		{
			if (PlayerPrefs.GetInt("Outfit F Secret Unlocked") == 1 || PlayerPrefs.GetInt("Outfit F Davis Unlocked") == 1 || PlayerPrefs.GetInt("Outfit F Jogger Unlocked") == 1 || PlayerPrefs.GetInt("Outfit F Gothic Unlocked") == 1 || PlayerPrefs.GetInt("Outfit F School Unlocked") == 1 || PlayerPrefs.GetInt("Outfit F Sexy Unlocked") == 1)
			{
				unlocked = true;
			}
		}
		return unlocked;
	}

	private static void FirstSale()
	{
		bool doSale = false;
		// Every rotation boundary is computed on this UTC-plus-two-hours clock.
		System.DateTime currentTime = DateTime.UtcNow.AddHours(2);
		// Holds the whole-day OA date of the next rotation; 0 means no rotation has been drawn
		// yet, so one is drawn now.
		int savedNextSale = PlayerPrefs.GetInt("Next Sale", 0);
		System.DateTime nextSale;
		if (savedNextSale == 0)
		{
			doSale = true;
		}
		else
		{
			// The stored value was truncated from a noon time, so adding 0.5 restores noon; for
			// example, a stored 45000 becomes day 45000 at 12:00.
			nextSale = DateTime.FromOADate(savedNextSale + 0.5);
			if (DateTime.Compare(currentTime, nextSale) < 0)
			{
				// Static flags start false on each load, so the saved per-gadget keys re-apply the
				// current week's picks until the boundary passes.
				if (PlayerPrefs.GetInt("Smoke1 Sale") == 1)
				{
					setGadgetOnSale(GADGETS.Smoke1, true);
					setGadgetSale(GADGETS.Smoke1, (int)(75f * getGadgetPrice(GADGETS.Smoke1) / 100f));
				}
				if (PlayerPrefs.GetInt("Smoke3 Sale") == 1)
				{
					setGadgetOnSale(GADGETS.Smoke3, true);
					setGadgetSale(GADGETS.Smoke3, (int)(75f * getGadgetPrice(GADGETS.Smoke3) / 100f));
				}
				if (PlayerPrefs.GetInt("Boost1 Sale") == 1)
				{
					setGadgetOnSale(GADGETS.Boost1, true);
					setGadgetSale(GADGETS.Boost1, (int)(75f * getGadgetPrice(GADGETS.Boost1) / 100f));
				}
				if (PlayerPrefs.GetInt("Boost3 Sale") == 1)
				{
					setGadgetOnSale(GADGETS.Boost3, true);
					setGadgetSale(GADGETS.Boost3, (int)(75f * getGadgetPrice(GADGETS.Boost3) / 100f));
				}
				if (PlayerPrefs.GetInt("Super Boost1 Sale") == 1)
				{
					setGadgetOnSale(GADGETS.SuperBoost1, true);
					setGadgetSale(GADGETS.SuperBoost1, (int)(75f * getGadgetPrice(GADGETS.SuperBoost1) / 100f));
				}
				if (PlayerPrefs.GetInt("Super Boost3 Sale") == 1)
				{
					setGadgetOnSale(GADGETS.SuperBoost3, true);
					setGadgetSale(GADGETS.SuperBoost3, (int)(75f * getGadgetPrice(GADGETS.SuperBoost3) / 100f));
				}
				if (PlayerPrefs.GetInt("Giga Boost1 Sale") == 1)
				{
					setGadgetOnSale(GADGETS.GigaBoost1, true);
					setGadgetSale(GADGETS.GigaBoost1, (int)(75f * getGadgetPrice(GADGETS.GigaBoost1) / 100f));
				}
				if (PlayerPrefs.GetInt("Giga Boost3 Sale") == 1)
				{
					setGadgetOnSale(GADGETS.GigaBoost3, true);
					setGadgetSale(GADGETS.GigaBoost3, (int)(75f * getGadgetPrice(GADGETS.GigaBoost3) / 100f));
				}
			}
			else
			{
				doSale = true;
			}
		}
		int i;
		int index;
		if (doSale)
		{
			ItemsList.Clear();
			for (i = 0; i < 8; i++)
			{
				ItemsList.Add(i);
			}
			// Draws three pool entries without replacement; Random.Range with int arguments
			// excludes the upper bound, so index stays valid as the pool shrinks from 8 to 6.
			for (i = 0; i < 3; i++)
			{
				index = UnityEngine.Random.Range(0, ItemsList.Count);
				ItemsOnSaleIndex[i] = RuntimeServices.UnboxInt32(ItemsList[index]);
				ItemsList.RemoveAt(index);
			}
			// Slots map to gadgets in the order Smoke1, Boost1, SuperBoost1, GigaBoost1, Smoke3,
			// Boost3, SuperBoost3, GigaBoost3. Picked gadgets get 25% off, so a price of 2000
			// becomes 1500. Each choice is saved so a later load can restore it.
			if (ItemsOnSaleIndex[0] == 0 || ItemsOnSaleIndex[1] == 0 || ItemsOnSaleIndex[2] == 0)
			{
				PlayerPrefs.SetInt("Smoke1 Sale", 1);
				setGadgetOnSale(GADGETS.Smoke1, true);
				setGadgetSale(GADGETS.Smoke1, (int)(75f * getGadgetPrice(GADGETS.Smoke1) / 100f));
			}
			else
			{
				PlayerPrefs.SetInt("Smoke1 Sale", 0);
				setGadgetOnSale(GADGETS.Smoke1, false);
			}
			if (ItemsOnSaleIndex[0] == 1 || ItemsOnSaleIndex[1] == 1 || ItemsOnSaleIndex[2] == 1)
			{
				PlayerPrefs.SetInt("Boost1 Sale", 1);
				setGadgetOnSale(GADGETS.Boost1, true);
				setGadgetSale(GADGETS.Boost1, (int)(75f * getGadgetPrice(GADGETS.Boost1) / 100f));
			}
			else
			{
				PlayerPrefs.SetInt("Boost1 Sale", 0);
				setGadgetOnSale(GADGETS.Boost1, false);
			}
			if (ItemsOnSaleIndex[0] == 2 || ItemsOnSaleIndex[1] == 2 || ItemsOnSaleIndex[2] == 2)
			{
				PlayerPrefs.SetInt("Super Boost1 Sale", 1);
				setGadgetOnSale(GADGETS.SuperBoost1, true);
				setGadgetSale(GADGETS.SuperBoost1, (int)(75f * getGadgetPrice(GADGETS.SuperBoost1) / 100f));
			}
			else
			{
				PlayerPrefs.SetInt("Super Boost1 Sale", 0);
				setGadgetOnSale(GADGETS.SuperBoost1, false);
			}
			if (ItemsOnSaleIndex[0] == 3 || ItemsOnSaleIndex[1] == 3 || ItemsOnSaleIndex[2] == 3)
			{
				PlayerPrefs.SetInt("Giga Boost1 Sale", 1);
				setGadgetOnSale(GADGETS.GigaBoost1, true);
				setGadgetSale(GADGETS.GigaBoost1, (int)(75f * getGadgetPrice(GADGETS.GigaBoost1) / 100f));
			}
			else
			{
				PlayerPrefs.SetInt("Giga Boost1 Sale", 0);
				setGadgetOnSale(GADGETS.GigaBoost1, false);
			}
			if (ItemsOnSaleIndex[0] == 4 || ItemsOnSaleIndex[1] == 4 || ItemsOnSaleIndex[2] == 4)
			{
				PlayerPrefs.SetInt("Smoke3 Sale", 1);
				setGadgetOnSale(GADGETS.Smoke3, true);
				setGadgetSale(GADGETS.Smoke3, (int)(75f * getGadgetPrice(GADGETS.Smoke3) / 100f));
			}
			else
			{
				PlayerPrefs.SetInt("Smoke3 Sale", 0);
				setGadgetOnSale(GADGETS.Smoke3, false);
			}
			if (ItemsOnSaleIndex[0] == 5 || ItemsOnSaleIndex[1] == 5 || ItemsOnSaleIndex[2] == 5)
			{
				PlayerPrefs.SetInt("Boost3 Sale", 1);
				setGadgetOnSale(GADGETS.Boost3, true);
				setGadgetSale(GADGETS.Boost3, (int)(75f * getGadgetPrice(GADGETS.Boost3) / 100f));
			}
			else
			{
				PlayerPrefs.SetInt("Boost3 Sale", 0);
				setGadgetOnSale(GADGETS.Boost3, false);
			}
			if (ItemsOnSaleIndex[0] == 6 || ItemsOnSaleIndex[1] == 6 || ItemsOnSaleIndex[2] == 6)
			{
				PlayerPrefs.SetInt("Super Boost3 Sale", 1);
				setGadgetOnSale(GADGETS.SuperBoost3, true);
				setGadgetSale(GADGETS.SuperBoost3, (int)(75f * getGadgetPrice(GADGETS.SuperBoost3) / 100f));
			}
			else
			{
				PlayerPrefs.SetInt("Super Boost3 Sale", 0);
				setGadgetOnSale(GADGETS.SuperBoost3, false);
			}
			if (ItemsOnSaleIndex[0] == 7 || ItemsOnSaleIndex[1] == 7 || ItemsOnSaleIndex[2] == 7)
			{
				PlayerPrefs.SetInt("Giga Boost3 Sale", 1);
				setGadgetOnSale(GADGETS.GigaBoost3, true);
				setGadgetSale(GADGETS.GigaBoost3, (int)(75f * getGadgetPrice(GADGETS.GigaBoost3) / 100f));
			}
			else
			{
				PlayerPrefs.SetInt("Giga Boost3 Sale", 0);
				setGadgetOnSale(GADGETS.GigaBoost3, false);
			}
			// Rounds forward to the next noon. For example, 14:25:30 becomes 14:26:00, then 15:00,
			// and since 15 > 12 it adds 21 hours to reach 12:00 the next day. For 09:10:20 the
			// steps give 10:00, then 12:00 the same day.
			currentTime = currentTime.AddSeconds(60 - currentTime.Second);
			currentTime = currentTime.AddMinutes(60 - currentTime.Minute);
			if (currentTime.Hour <= 12)
			{
				currentTime = currentTime.AddHours(12 - currentTime.Hour);
			}
			else
			{
				currentTime = currentTime.AddHours(24 - (currentTime.Hour - 12));
			}
			// Steps forward one day at a time until the date falls on a Friday; a date that is
			// already a Friday is kept.
			for (; currentTime.DayOfWeek.ToString() != "Friday"; currentTime = currentTime.AddDays(1.0))
			{
			}
			// ToOADate at noon gives a value ending in .5, and the int cast drops that half day.
			// Once the clock passes this noon, the next call draws a new set.
			PlayerPrefs.SetInt("Next Sale", (int)currentTime.ToOADate());
		}
	}

	private static void SecondSale()
	{
		// Uses integer halving: with an Oil1 price of 400, it needs at least 200 diamonds and gets
		// a sale price of 200.
		if (getGameTime() < 180 && PlayerPrefs.GetInt("Number Of Diams") >= getBonusPrice(BONUS.Oil1) / 2)
		{
			setBonusOnSale(BONUS.Oil1, true);
			setBonusSale(BONUS.Oil1, (int)(50f * getBonusPrice(BONUS.Oil1) / 100f));
		}
	}

	private static void ThirdSale()
	{
		// Same test as SecondSale, for Shoes1.
		if (getGameTime() < 180 && PlayerPrefs.GetInt("Number Of Diams") >= getBonusPrice(BONUS.Shoes1) / 2)
		{
			setBonusOnSale(BONUS.Shoes1, true);
			setBonusSale(BONUS.Shoes1, (int)(50f * getBonusPrice(BONUS.Shoes1) / 100f));
		}
	}

	private static void FourthSale()
	{
		// Needs play time of at least 300, diamonds covering half the SuperJump price, and both a
		// male and a female non-Robber outfit unlocked.
		if (getGameTime() >= 300 && PlayerPrefs.GetInt("Number Of Diams") >= getSkillPrice(SKILLS.SuperJump) / 2 && aMaleAndFemaleOutfitsUnlocked())
		{
			setSkillOnSale(SKILLS.SuperJump, true);
			setSkillSale(SKILLS.SuperJump, (int)(50f * getSkillPrice(SKILLS.SuperJump) / 100f));
		}
	}

	private static void SixthSale()
	{
		// Each outfit is tested against half of its own price, so either one can go on sale
		// without the other.
		if (getGameTime() >= 900)
		{
			if (PlayerPrefs.GetInt("Number Of Diams") >= getOutfitPrice(OUTFITS.mStudent) / 2)
			{
				setOutfitOnSale(OUTFITS.mStudent, true);
				setOutfitSale(OUTFITS.mStudent, (int)(50f * getOutfitPrice(OUTFITS.mStudent) / 100f));
			}
			if (PlayerPrefs.GetInt("Number Of Diams") >= getOutfitPrice(OUTFITS.fAgent) / 2)
			{
				setOutfitOnSale(OUTFITS.fAgent, true);
				setOutfitSale(OUTFITS.fAgent, (int)(50f * getOutfitPrice(OUTFITS.fAgent) / 100f));
			}
		}
	}

	private static void SeventhSale()
	{
		// Uses a fixed threshold of 4000 diamonds rather than the item prices; all four outfits go
		// to half price together.
		if (getGameTime() >= 3600 && PlayerPrefs.GetInt("Number Of Diams") >= 4000)
		{
			setOutfitOnSale(OUTFITS.mRobin, true);
			setOutfitSale(OUTFITS.mRobin, (int)(50f * getOutfitPrice(OUTFITS.mRobin) / 100f));
			setOutfitOnSale(OUTFITS.mFox, true);
			setOutfitSale(OUTFITS.mFox, (int)(50f * getOutfitPrice(OUTFITS.mFox) / 100f));
			setOutfitOnSale(OUTFITS.fStudent, true);
			setOutfitSale(OUTFITS.fStudent, (int)(50f * getOutfitPrice(OUTFITS.fStudent) / 100f));
			setOutfitOnSale(OUTFITS.fDavis, true);
			setOutfitSale(OUTFITS.fDavis, (int)(50f * getOutfitPrice(OUTFITS.fDavis) / 100f));
		}
	}

	private static void EighthSale()
	{
		// Either enough play time or the purchase flag opens this rule; the 12500-diamond
		// threshold applies in both cases.
		if (getGameTime() >= 3600 || PlayerPrefs.GetInt("Has Bought Diams") == 1)
		{
			if (PlayerPrefs.GetInt("Number Of Diams") >= 12500)
			{
				setOutfitOnSale(OUTFITS.mAgent, true);
				setOutfitSale(OUTFITS.mAgent, (int)(50f * getOutfitPrice(OUTFITS.mAgent) / 100f));
				setOutfitOnSale(OUTFITS.fGoth, true);
				setOutfitSale(OUTFITS.fGoth, (int)(50f * getOutfitPrice(OUTFITS.fGoth) / 100f));
			}
		}
	}

	public static int GetSuccessCup(int successId)
	{
		// Out-of-range ids give -1 rather than throwing; for example, 18 gives -1 and 17 gives 30.
		return successId >= 0 && successId < successCup.Length ? successCup[successId] : -1;
	}

	public static int GetMissionDia(int missionId)
	{
		// Valid ids are 0..20; any other id returns -1.
		return missionId >= 0 && missionId < missionDiamonds.Length ? missionDiamonds[missionId] : -1;
	}

	public static int getBonusPrice(BONUS bonus)
	{
		// No range check, so a BONUS value outside 0..14 throws IndexOutOfRangeException; the same
		// holds for the other table accessors below.
		return bonusPrices[(int)bonus];
	}

	public static int getBonusSale(BONUS bonus)
	{
		// Returns the list price unless a rule has written a discount, so use isBonusOnSale to
		// tell the two apart.
		return bonusSales[(int)bonus];
	}

	private static void setBonusSale(BONUS bonus, int val)
	{
		// Setters are private, so only the sale rules in this class change prices or flags.
		bonusSales[(int)bonus] = val;
	}

	public static bool isBonusOnSale(BONUS bonus)
	{
		return areBonusOnSale[(int)bonus];
	}

	private static void setBonusOnSale(BONUS bonus, bool val)
	{
		areBonusOnSale[(int)bonus] = val;
	}

	public static int getGadgetPrice(GADGETS gadget)
	{
		return gadgetsPrices[(int)gadget];
	}

	public static int getGadgetSale(GADGETS gadget)
	{
		return gadgetsSales[(int)gadget];
	}

	private static void setGadgetSale(GADGETS gadget, int val)
	{
		gadgetsSales[(int)gadget] = val;
	}

	public static bool isGadgetOnSale(GADGETS gadget)
	{
		return areGadgetsOnSale[(int)gadget];
	}

	private static void setGadgetOnSale(GADGETS gadget, bool val)
	{
		areGadgetsOnSale[(int)gadget] = val;
	}

	public static int getSkillPrice(SKILLS skill)
	{
		return skillsPrices[(int)skill];
	}

	public static int getSkillSale(SKILLS skill)
	{
		return skillsSales[(int)skill];
	}

	private static void setSkillSale(SKILLS skill, int val)
	{
		skillsSales[(int)skill] = val;
	}

	public static bool isSkillOnSale(SKILLS skill)
	{
		return areSkillsOnSale[(int)skill];
	}

	private static void setSkillOnSale(SKILLS skill, bool val)
	{
		areSkillsOnSale[(int)skill] = val;
	}

	public static int getOutfitPrice(OUTFITS outfit)
	{
		return outfitsPrices[(int)outfit];
	}

	public static int getOutfitSale(OUTFITS outfit)
	{
		return outfitsSales[(int)outfit];
	}

	private static void setOutfitSale(OUTFITS outfit, int val)
	{
		outfitsSales[(int)outfit] = val;
	}

	public static bool isOutfitOnSale(OUTFITS outfit)
	{
		return areOutfitsOnSale[(int)outfit];
	}

	private static void setOutfitOnSale(OUTFITS outfit, bool val)
	{
		areOutfitsOnSale[(int)outfit] = val;
	}

	public virtual void Main()
	{
	}
}
