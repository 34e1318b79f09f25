using System;
using UnityEngine;

/// <summary>
/// Applies the same sale rules as ItemsValueHandler to its own tables. Bonus, gadget and skill
/// prices are a quarter of those, outfit prices are half, and the mission and cup tables are equal.
/// Both classes read and write the same PlayerPrefs keys, so whichever draws first fixes the three
/// gadgets for both.
/// </summary>
[System.Serializable]
public class ItemsValueHandlerPremium : MonoBehaviour
{
    //in de plugin wordt elke start de update van premiums gedaan
    //daarom moet in de loading scene de ItemsValueHandler object geplaatst worden

    [System.NonSerialized]
    private static int[] bonusPrices = new int[] {100, 600, 1800,
                        100, 600, 1800,
                        50, 200, 600,
                        100, 600, 1800,
                        50, 240, 560};//bonus prices

    /// <summary>
    /// Starts as an exact copy of bonusPrices. It must keep 15 entries in BONUS order.
    /// </summary>
    [System.NonSerialized]
    private static int[] bonusSales = new int[] {100, 600, 1800,
                        100, 600, 1800,
                        50, 200, 600,
                        100, 600, 1800,
                        50, 240, 560};//if the bonus it's on SALE : the bonus price will be in bonusSale array, the bonus price will be in bonusPrices array
    
    [System.NonSerialized]
    private static bool[] areBonusOnSale = new bool[15];//boolean for checking the bonus if it's on sale

    //Gadgets ----------
    //mainly for gadgets choose menu
    [System.NonSerialized]
    private static int[] gadgetsPrices = new int[] {200, 500, 1250,
                        75, 200, 500,
                        200, 500, 1250,
                        500, 1250, 3000};//gadgets prices

    /// <summary>
    /// Indexed by GADGETS, so it must keep 12 entries in enum order.
    /// </summary>
    [System.NonSerialized]
    private static int[] gadgetsSales = new int[] {200, 500, 1250,
                        75, 200, 500,
                        200, 500, 1250,
                        500, 1250, 3000};//if the gadget is on SALE : the gadget price will be in gadgetSales array, the gadget price will be in gadgetsPrices array

    [System.NonSerialized]
    private static bool[] areGadgetsOnSale = new bool[12];//boolean for checking the gadget if it's on sale

    //Skills ------------
    [System.NonSerialized]
    private static int[] skillsPrices = new int[] {370, 1000, 4500,
                        220, 500, 1000, 2500,
                        100};

    /// <summary>
    /// Starts as a copy of skillsPrices, indexed by SKILLS.
    /// </summary>
    [System.NonSerialized]
    private static int[] skillsSales = new int[] {370, 1000, 4500,
                        220, 500, 1000, 2500,
                        100};

    [System.NonSerialized]
    private static bool[] areSkillsOnSale = new bool[8];

    //Outfits ---------------
    [System.NonSerialized]
    private static int[] outfitsPrices = new int[] {0, 100, 50, 1000, 200, 100, 200,
                        0, 50, 200, 100, 1000, 200, 100};

    /// <summary>
    /// Starts as a copy of outfitsPrices. mRobber and fRobber are free, so halving them still gives
    /// 0.
    /// </summary>
    [System.NonSerialized]
    private static int[] outfitsSales = new int[] {0, 100, 50, 1000, 200, 100, 200,
                        0, 50, 200, 100, 1000, 200, 100};

    [System.NonSerialized]
    private static bool[] areOutfitsOnSale = new bool[14];

    //missions diamonds & success cups
    [System.NonSerialized]
    private static int[] missionDiamonds = new int[] {
        150, 300, 500, //city mission
        250, 50, 50, 200, //raid mission
        250, 200, 100, //exploration mission
        50, 400, 300, 100, 200, //vandal mission
        50, 150, //load mission
        50, 50, 100, 100};//escapade mission

    /// <summary>
    /// Read only through GetSuccessCup. The table has 18 entries.
    /// </summary>
    [System.NonSerialized]
    private static int[] successCup = new int[] {
        20, 50, 30,
        20, 20, 10, 10, 10,
        30, 40, 50, 
        30, 20, 20, 30, 10,
        20, 30};//successId array
    
    //here will stay the integers that will represent the Gadgets that are in SALE
    [System.NonSerialized]
    private static int[] ItemsOnSaleIndex = new int[3];
    /// <summary>
    /// Scratch pool for the gadget draw, cleared before each use.
    /// </summary>
    [System.NonSerialized]
    private static UnityScript.Lang.Array ItemsList = new UnityScript.Lang.Array();

    public void Start() {
        UpdatePrices();
    }

    public static void UpdatePrices()
	{
		//in de PlayerPref Next Sale is de volgende app gestart 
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
        int gameTime;

    	// Keys never written read as 0, so a new profile has a game time of 0.
    	gameTime = PlayerPrefs.GetInt("Outfit M Robber Time")
			+ PlayerPrefs.GetInt("Outfit M Santaclaus Time")
			+ PlayerPrefs.GetInt("Outfit M Student Time")
			+ PlayerPrefs.GetInt("Outfit M Hitech Time")
			+ PlayerPrefs.GetInt("Outfit M Robin Time")
			+ PlayerPrefs.GetInt("Outfit M Gangster Time")
			+ PlayerPrefs.GetInt("Outfit M Fox Time")
			+ PlayerPrefs.GetInt("Outfit F Robber Time")
			+ PlayerPrefs.GetInt("Outfit F Secret Time")
			+ PlayerPrefs.GetInt("Outfit F Davis Time")
			+ PlayerPrefs.GetInt("Outfit F Jogger Time")
			+ PlayerPrefs.GetInt("Outfit F Gothic Time")
			+ PlayerPrefs.GetInt("Outfit F School Time")
			+ PlayerPrefs.GetInt("Outfit F Sexy Time");
    	return gameTime;
    }

    private static bool aMaleAndFemaleOutfitsUnlocked() {
        var value = false;
        // The inner if has no braces. value becomes true only when both a non-Robber male outfit
        // and a non-Robber female outfit are unlocked.
        if (
        PlayerPrefs.GetInt("Outfit M Santaclaus Unlocked") == 1
			|| PlayerPrefs.GetInt("Outfit M Student Unlocked") == 1
			|| PlayerPrefs.GetInt("Outfit M Hitech Unlocked") == 1
			|| PlayerPrefs.GetInt("Outfit M Robin Unlocked") == 1
			|| PlayerPrefs.GetInt("Outfit M Gangster Unlocked") == 1
			|| PlayerPrefs.GetInt("Outfit M Fox Unlocked") == 1)
            if (
            PlayerPrefs.GetInt("Outfit F Secret Unlocked") == 1
			|| PlayerPrefs.GetInt("Outfit F Davis Unlocked") == 1
			|| PlayerPrefs.GetInt("Outfit F Jogger Unlocked") == 1
			|| PlayerPrefs.GetInt("Outfit F Gothic Unlocked") == 1
			|| PlayerPrefs.GetInt("Outfit F School Unlocked") == 1
			|| PlayerPrefs.GetInt("Outfit F Sexy Unlocked") == 1)
        value = true;
        return value;
    }

    //THE FIRST SALES 
	//THIS SALE CONSISTS 3 GADGETS THAT ARE ON SALE.
	//CHANGES AT 12 HOUR
	private static void FirstSale()
	{
        var doSale = false;
        // DateTime.Compare below ignores DateTimeKind and compares ticks only, so the saved
        // deadline must stay in this same UTC+2 frame.
        var currentTime = System.DateTime.UtcNow.AddHours(2);//updated with new allowed time

		// A stored 0 means no draw has been saved on this device.
		var savedNextSale = PlayerPrefs.GetInt("Next Sale", 0);//getting Next Sale if it exists
		System.DateTime nextSale;
		if (savedNextSale == 0) {
			//first time we create the sale 
			doSale = true;
		} else {//save the nextSale time to the savedNextSale and check to see if it's to do the new sales		
			// The saved value is a whole OADate day; adding 0.5 moves it to noon.
			nextSale = System.DateTime.FromOADate(savedNextSale + 0.5);
			// While the deadline is still ahead, only flags stored as 1 are applied. Entries
			// flagged 0 keep whatever this process already holds.
			if (System.DateTime.Compare(currentTime, nextSale) < 0) {
				//we will verify the PlayerPref items if it's on SALE or not

                //gadgets check
				if (PlayerPrefs.GetInt("Smoke1 Sale") == 1) 
				{		
				    setGadgetOnSale(GADGETS.Smoke1,true);
					setGadgetSale(GADGETS.Smoke1,75*getGadgetPrice(GADGETS.Smoke1)/100);
				}

                if (PlayerPrefs.GetInt("Smoke3 Sale") == 1) 
				{		
				    setGadgetOnSale(GADGETS.Smoke3,true);
					setGadgetSale(GADGETS.Smoke3,75*getGadgetPrice(GADGETS.Smoke3)/100);
				}

                if (PlayerPrefs.GetInt("Boost1 Sale") == 1) 
				{		
				    setGadgetOnSale(GADGETS.Boost1,true);
					// Integer arithmetic truncates: Boost1 at 75 gives 75 * 75 / 100 = 56, not
					// 56.25.
					setGadgetSale(GADGETS.Boost1,75*getGadgetPrice(GADGETS.Boost1)/100);
				}

                if (PlayerPrefs.GetInt("Boost3 Sale") == 1) 
				{		
				    setGadgetOnSale(GADGETS.Boost3,true);
					setGadgetSale(GADGETS.Boost3,75*getGadgetPrice(GADGETS.Boost3)/100);
				}

                if (PlayerPrefs.GetInt("Super Boost1 Sale") == 1) 
				{		
				    setGadgetOnSale(GADGETS.SuperBoost1,true);
					setGadgetSale(GADGETS.SuperBoost1,75*getGadgetPrice(GADGETS.SuperBoost1)/100);
				}

                if (PlayerPrefs.GetInt("Super Boost3 Sale") == 1) 
				{		
				    setGadgetOnSale(GADGETS.SuperBoost3,true);
					setGadgetSale(GADGETS.SuperBoost3,75*getGadgetPrice(GADGETS.SuperBoost3)/100);
				}

                if (PlayerPrefs.GetInt("Giga Boost1 Sale") == 1) 
				{		
				    setGadgetOnSale(GADGETS.GigaBoost1,true);
					setGadgetSale(GADGETS.GigaBoost1,75*getGadgetPrice(GADGETS.GigaBoost1)/100);
				}

                if (PlayerPrefs.GetInt("Giga Boost3 Sale") == 1) 
				{		
				    setGadgetOnSale(GADGETS.GigaBoost3,true);
					setGadgetSale(GADGETS.GigaBoost3,75*getGadgetPrice(GADGETS.GigaBoost3)/100);
				}
			} else {
				doSale = true;
			}
		}

		//if it's the time for a new sale, we will do all 3 price sale and set the PlayerPref items Sale integers
		if (doSale) {
			// Slots 0 to 7 map to the eight x1 and x3 gadgets through the branches below, not
			// through GADGETS order.
			ItemsList.Clear();
			//Creating a list of all the ItemsOnSale (8) integers so we can select a diferent Items randome.	
			for (int i = 0; i < 8; i++) {
				ItemsList.Add(i);
			}

			for (int i = 0; i < 3; i++) {
				// Random.Range with ints never returns ItemsList.Count, so index stays valid as
				// the pool shrinks.
				var index = UnityEngine.Random.Range(0,ItemsList.Count);//we selected a randome Items from the list with Items
				// Unboxes the int that was added to the pool above.
				ItemsOnSaleIndex[i] = (int)ItemsList[index];
				ItemsList.RemoveAt(index);//when an Items was choosen we remove from the list Items
			}

			//we first check for Gadgets, for Smoke1. 3 kan maar een keer voorkomen
			if (ItemsOnSaleIndex[0] == 0 || ItemsOnSaleIndex[1] == 0 || ItemsOnSaleIndex[2] == 0)
			{
				// The persisted flag is what the restore branch reads on later launches.
				PlayerPrefs.SetInt("Smoke1 Sale", 1);
				setGadgetOnSale(GADGETS.Smoke1,true);
				setGadgetSale(GADGETS.Smoke1,75*getGadgetPrice(GADGETS.Smoke1)/100);
			}
			else {
			    PlayerPrefs.SetInt("Smoke1 Sale",0);
			    setGadgetOnSale (GADGETS.Smoke1, false);
			}

            //Gadgets.Boost1
            if (ItemsOnSaleIndex[0] == 1 || ItemsOnSaleIndex[1] == 1 || ItemsOnSaleIndex[2] == 1)
			{
				PlayerPrefs.SetInt("Boost1 Sale", 1);
				setGadgetOnSale(GADGETS.Boost1,true);
				setGadgetSale(GADGETS.Boost1,75*getGadgetPrice(GADGETS.Boost1)/100);
			}
			else {
			    PlayerPrefs.SetInt("Boost1 Sale",0);
			    setGadgetOnSale (GADGETS.Boost1, false);
			}

            //Gadgets.SuperBoost1
            if (ItemsOnSaleIndex[0] == 2 || ItemsOnSaleIndex[1] == 2 || ItemsOnSaleIndex[2] == 2)
			{
				PlayerPrefs.SetInt("Super Boost1 Sale", 1);
				setGadgetOnSale(GADGETS.SuperBoost1,true);
				setGadgetSale(GADGETS.SuperBoost1,75*getGadgetPrice(GADGETS.SuperBoost1)/100);
			}
			else {
			    PlayerPrefs.SetInt("Super Boost1 Sale",0);
			    setGadgetOnSale (GADGETS.SuperBoost1, false);
			}

            //Gadgets.GigaBoost1
            if (ItemsOnSaleIndex[0] == 3 || ItemsOnSaleIndex[1] == 3 || ItemsOnSaleIndex[2] == 3)
			{
				PlayerPrefs.SetInt("Giga Boost1 Sale", 1);
				setGadgetOnSale(GADGETS.GigaBoost1,true);
				setGadgetSale(GADGETS.GigaBoost1,75*getGadgetPrice(GADGETS.GigaBoost1)/100);
			}
			else {
			    PlayerPrefs.SetInt("Giga Boost1 Sale",0);
			    setGadgetOnSale (GADGETS.GigaBoost1, false);
			}

            //Gadgets.Smoke3
            if (ItemsOnSaleIndex[0] == 4 || ItemsOnSaleIndex[1] == 4 || ItemsOnSaleIndex[2] == 4)
			{
				PlayerPrefs.SetInt("Smoke3 Sale", 1);
				setGadgetOnSale(GADGETS.Smoke3,true);
				setGadgetSale(GADGETS.Smoke3,75*getGadgetPrice(GADGETS.Smoke3)/100);
			}
			else {
			    PlayerPrefs.SetInt("Smoke3 Sale",0);
			    setGadgetOnSale (GADGETS.Smoke3, false);
			}

            //Gadgets.Boost3
            if (ItemsOnSaleIndex[0] == 5 || ItemsOnSaleIndex[1] == 5 || ItemsOnSaleIndex[2] == 5)
			{
				PlayerPrefs.SetInt("Boost3 Sale", 1);
				setGadgetOnSale(GADGETS.Boost3,true);
				setGadgetSale(GADGETS.Boost3,75*getGadgetPrice(GADGETS.Boost3)/100);
			}
			else {
			    PlayerPrefs.SetInt("Boost3 Sale",0);
			    setGadgetOnSale (GADGETS.Boost3, false);
			}

            //Gadgets.SuperBoost3
            if (ItemsOnSaleIndex[0] == 6 || ItemsOnSaleIndex[1] == 6 || ItemsOnSaleIndex[2] == 6)
			{
				PlayerPrefs.SetInt("Super Boost3 Sale", 1);
				setGadgetOnSale(GADGETS.SuperBoost3,true);
				setGadgetSale(GADGETS.SuperBoost3,75*getGadgetPrice(GADGETS.SuperBoost3)/100);
			}
			else {
			    PlayerPrefs.SetInt("Super Boost3 Sale",0);
			    setGadgetOnSale (GADGETS.SuperBoost3, false);
			}

            //Gadgets.GigaBoost3
            if (ItemsOnSaleIndex[0] == 7 || ItemsOnSaleIndex[1] == 7 || ItemsOnSaleIndex[2] == 7)
			{
				PlayerPrefs.SetInt("Giga Boost3 Sale", 1);
				setGadgetOnSale(GADGETS.GigaBoost3,true);
				setGadgetSale(GADGETS.GigaBoost3,75*getGadgetPrice(GADGETS.GigaBoost3)/100);
			}
			else {
			    PlayerPrefs.SetInt("Giga Boost3 Sale",0);
			    setGadgetOnSale (GADGETS.GigaBoost3, false);
			}			

			//compute the next sale day, at 12 hours of the next Friday
			currentTime = currentTime.AddSeconds(60-currentTime.Second);
			// With the previous line, rounds up to the next whole hour. Example: 10:15:30 becomes
			// 10:16:00, then 11:00:00. An exact minute still advances one full minute.
			currentTime = currentTime.AddMinutes(60-currentTime.Minute);
			// 11:00 becomes 12:00 the same day; 15:00 adds 24 - 3 = 21 hours and becomes 12:00 the
			// next day. A draw at or after noon therefore never keeps the current day.
			if (currentTime.Hour <= 12)
				currentTime = currentTime.AddHours(12-currentTime.Hour);
			else
				currentTime = currentTime.AddHours(24-(currentTime.Hour-12));

			// Loops at most six times. A Friday draw before noon keeps that Friday as the
			// deadline.
			while (currentTime.DayOfWeek.ToString() != "Friday") {
				currentTime = currentTime.AddDays(1);
			}

			// The cast drops the time of day. The read above relies on this and adds 0.5 for noon.
			PlayerPrefs.SetInt("Next Sale",(int)currentTime.ToOADate());
		}	
    }

    //THE SECOND SALE
	//THIS SALE CONSISTS 1 BONUS THAT IS ON SALE.
	//DURING THE FIRST 180 GAME SECONDS 
	private static void SecondSale()
	{
		// Example: Oil1 costs 100, so at least 50 diamonds are needed and the sale price is 50.
		if (getGameTime() < 180) {
            if (PlayerPrefs.GetInt("Number Of Diams") >= getBonusPrice(BONUS.Oil1)/2) {
				//we will do 50% sale for the oil bonus
				setBonusOnSale(BONUS.Oil1,true);
				setBonusSale(BONUS.Oil1,50*getBonusPrice(BONUS.Oil1)/100);
			}
		}
	}

    //THE THIRD SALE
	//THIS SALE CONSISTS 1 BONUS THAT IS ON SALE.
	//DURING THE FIRST 180 GAME SECONDS 
	private static void ThirdSale()
	{
		if (getGameTime() < 180) {
            if (PlayerPrefs.GetInt("Number Of Diams") >= getBonusPrice(BONUS.Shoes1)/2) {
				//we will do 50% sale for the shoes bonus
				setBonusOnSale(BONUS.Shoes1,true);
				setBonusSale(BONUS.Shoes1,50*getBonusPrice(BONUS.Shoes1)/100);
			}
		}
	}

    //THE FOURTH SALE
	//THIS SALE CONSISTS 1 SKILL THAT IS ON SALE.
	//AFTER 300 GAME SECONDS 
	private static void FourthSale()
	{
		if (getGameTime() >= 300) {
			// Example: SuperJump costs 220, so 110 diamonds are needed and it sells at 110.
			if (PlayerPrefs.GetInt("Number Of Diams") >= getSkillPrice(SKILLS.SuperJump)/2 && aMaleAndFemaleOutfitsUnlocked()) {
				setSkillOnSale(SKILLS.SuperJump, true);
				setSkillSale(SKILLS.SuperJump, 50*getSkillPrice(SKILLS.SuperJump)/100);
			}
		}
	}

    //THE SIXTH SALE
	//THIS SALE CONSISTS 2 OUTFITS THAT ARE ON SALE.
	//AFTER 900 GAME SECONDS 
	private static void SixthSale()
	{
		if (getGameTime() >= 900) {
			// Example: mStudent costs 50, so 25 diamonds are needed and it sells at 25.
			if (PlayerPrefs.GetInt("Number Of Diams") >= getOutfitPrice(OUTFITS.mStudent)/2) {
                setOutfitOnSale(OUTFITS.mStudent, true);
                setOutfitSale(OUTFITS.mStudent, 50*getOutfitPrice(OUTFITS.mStudent)/100);//price-50%
			}

            if (PlayerPrefs.GetInt("Number Of Diams") >= getOutfitPrice(OUTFITS.fAgent)/2) {
                setOutfitOnSale(OUTFITS.fAgent, true);
                setOutfitSale(OUTFITS.fAgent, 50*getOutfitPrice(OUTFITS.fAgent)/100);//price-50%
			}
		}
	}

    //THE SEVENTH SALE
	//THIS SALE CONSISTS 4 OUTFITS THAT ARE ON SALE.
	//AFTER 1 HOUR GAME WITH AT LEAST 4000 DIAMONDS 
	private static void SeventhSale()
	{
		// The 4000 threshold is fixed; each of the four outfits costs 200 here and sells at 100.
		if (getGameTime() >= 3600 && PlayerPrefs.GetInt("Number Of Diams") >= 4000) {
			setOutfitOnSale(OUTFITS.mRobin, true);
            setOutfitSale(OUTFITS.mRobin, 50*getOutfitPrice(OUTFITS.mRobin)/100);//price-50%

            setOutfitOnSale(OUTFITS.mFox, true);
            setOutfitSale(OUTFITS.mFox, 50*getOutfitPrice(OUTFITS.mFox)/100);//price-50%

            setOutfitOnSale(OUTFITS.fStudent, true);
            setOutfitSale(OUTFITS.fStudent, 50*getOutfitPrice(OUTFITS.fStudent)/100);//price-50%

            setOutfitOnSale(OUTFITS.fDavis, true);
            setOutfitSale(OUTFITS.fDavis, 50*getOutfitPrice(OUTFITS.fDavis)/100);//price-50%           
		}
	}

	//THE EIGHTS SALE
	//THIS SALE CONSISTS 2 OUTFITS THAT ARE ON SALE.	
	//AFTER 1 HOUR GAME OR A BUY OF DIAMONDS, WITH AT LEAST 12500 DIAMONDS
	private static void EighthSale()
	{        
		// Either condition opens this sale, but the 12500 diamond minimum always applies.
		if (getGameTime() >= 3600 || PlayerPrefs.GetInt("Has Bought Diams") == 1) {
			if (PlayerPrefs.GetInt("Number Of Diams") >= 12500) {
				//pick 2 outfits for sale
				setOutfitOnSale(OUTFITS.mAgent, true);
                setOutfitSale(OUTFITS.mAgent, 50*getOutfitPrice(OUTFITS.mAgent)/100);//price-50%

                setOutfitOnSale(OUTFITS.fGoth, true);
                setOutfitSale(OUTFITS.fGoth, 50*getOutfitPrice(OUTFITS.fGoth)/100);//price-50%
			}
		}
	}
    //------------ end of making sales --------------	

    public static int GetSuccessCup(int successId)
	{
		// -1 marks an unknown id, so callers must check for it before using the value.
		if (successId <0 || successId>=successCup.Length)
			return -1;
		return successCup[successId];
	}

	public static int GetMissionDia(int missionId)
	{
		if (missionId <0 || missionId>=missionDiamonds.Length)
			return -1;
		return missionDiamonds[missionId];
	}

    /// <summary>
    /// No bounds check: an int cast to BONUS outside 0..14 throws IndexOutOfRangeException. The
    /// same holds for every accessor below.
    /// </summary>
    public static int getBonusPrice (BONUS bonus) {
		return bonusPrices[(int)bonus];
	}

	public static int getBonusSale (BONUS bonus) {
		return bonusSales[(int)bonus];
	}

	private static void setBonusSale (BONUS bonus, int val) {
		bonusSales[(int)bonus] = val;
	}

	public static bool isBonusOnSale (BONUS bonus) {
		return areBonusOnSale[(int)bonus];
	}

	private static void setBonusOnSale (BONUS bonus, bool val) {
		areBonusOnSale[(int)bonus] = val;
	}

	public static int getGadgetPrice (GADGETS gadget) {
		return gadgetsPrices[(int)gadget];
	}

	public static int getGadgetSale (GADGETS gadget) {
		return gadgetsSales[(int)gadget];
	}

	private static void setGadgetSale (GADGETS gadget, int val) {
		gadgetsSales[(int)gadget] = val;
	}

	public static bool isGadgetOnSale (GADGETS gadget) {
		return areGadgetsOnSale[(int)gadget];
	}

	private static void setGadgetOnSale (GADGETS gadget, bool val) {
		areGadgetsOnSale[(int)gadget] = val;
	}

	public static int getSkillPrice (SKILLS skill) {
		return skillsPrices[(int)skill];
	}

	public static int getSkillSale (SKILLS skill) {
		return skillsSales[(int)skill];
	}

	private static void setSkillSale (SKILLS skill, int val) {
		skillsSales[(int)skill] = val;
	}

	public static bool isSkillOnSale (SKILLS skill) {
		return areSkillsOnSale[(int)skill];
	}

	private static void setSkillOnSale (SKILLS skill, bool val) {
		areSkillsOnSale[(int)skill] = val;
	}

	public static int getOutfitPrice (OUTFITS outfit) {
		return outfitsPrices[(int)outfit];
	}

	public static int getOutfitSale (OUTFITS outfit) {
		return outfitsSales[(int)outfit];
	}

	private static void setOutfitSale (OUTFITS outfit, int val) {
		outfitsSales[(int)outfit] = val;
	}

	public static bool isOutfitOnSale (OUTFITS outfit) {
		return areOutfitsOnSale[(int)outfit];
	}

	private static void setOutfitOnSale (OUTFITS outfit, bool val) {
		areOutfitsOnSale[(int)outfit] = val;
	}
}

//enums section	
	//enums definitions (like in java)
    [System.Serializable]
	public enum BONUS{
		/// <summary>
		/// The first fifteen names fix the indexes 0 to 14 used by every price table. The aliases
		/// reuse those values, so either name reaches the same entry. Inserting or reordering names
		/// shifts every table.
		/// </summary>
		Vacuum1, Vacuum2, Vacuum3, Oil1, Oil2, Oil3, Jammer1, Jammer2, Jammer3, Shoes1, Shoes2, Shoes3, Score2, Score3, Score4,
		M4 = Vacuum1, M5 = Vacuum2, M6 = Vacuum3, oil_1 = Oil1, oil_2 = Oil2, oil_3 = Oil3, brouillage_1 = Jammer1, brouillage_2 = Jammer2, brouillage_3 = Jammer3, energy_1 = Shoes1, energy_2 = Shoes2, energy_3 = Shoes3, M7 = Score2, M8 = Score3, M9 = Score4
	}
	
    [System.Serializable]
	public enum GADGETS{
		/// <summary>
		/// Indexes 0 to 11 of the gadget tables. Each GADGET_ alias equals the value it is assigned
		/// to, not a position of its own.
		/// </summary>
		Smoke1, Smoke3, Smoke10, Boost1, Boost3, Boost10, SuperBoost1, SuperBoost3, SuperBoost10, GigaBoost1, GigaBoost3, GigaBoost10,
		GADGET_1 = Smoke1, GADGET_1_2 = Smoke3, GADGET_1_3 = Smoke10, GADGET_1_4 = Boost1, GADGET_2 = Boost3, GADGET_2_2 = Boost10, GADGET_2_3 = SuperBoost1, GADGET_2_4 = SuperBoost3, GADGET_3 = SuperBoost10, GADGET_3_2 = GigaBoost1, GADGET_3_3 = GigaBoost3, GADGET_3_4 = GigaBoost10
	}
	
    [System.Serializable]
	public enum OUTFITS{
		/// <summary>
		/// Several values carry two aliases, such as OUTFIT_M_HIGHTECH and OUTFIT_M_HITECH for
		/// mAgent. With duplicate values, ToString and Enum.GetName may return any of the names, so
		/// code must not rely on the name of a value.
		/// </summary>
		mRobber, mSanta, mStudent, mAgent, mRobin, mGangster, mFox, fRobber, fAgent, fDavis, fJogger, fGoth, fStudent, fSexy,
		OUTFIT_M_ROBBER = mRobber, OUTFIT_M_SANTACLAUS = mSanta, OUTFIT_M_STUDENT = mStudent, OUTFIT_M_HIGHTECH = mAgent, OUTFIT_M_HITECH = mAgent, OUTFIT_M_ROBIN = mRobin, OUTFIT_M_GANGSTER = mGangster, OUTFIT_M_FOX = mFox,
		OUTFIT_F_ROBBER = fRobber, OUTFIT_F_SECRET = fAgent, OUTFIT_F_ANGELA_DAVIS = fDavis, OUTFIT_F_DAVIS = fDavis, OUTFIT_F_JOGGER = fJogger, OUTFIT_F_GOTHIC = fGoth, OUTFIT_F_STUDENT = fStudent, OUTFIT_F_SCHOOL = fStudent, OUTFIT_F_BETTY_BOOP = fSexy, OUTFIT_F_SEXY = fSexy
	}
	
    [System.Serializable]
	public enum SKILLS{
		/// <summary>
		/// Indexes 0 to 7 of the skill tables. JUMPER and SuperJump are the same entry, which
		/// FourthSale discounts.
		/// </summary>
		Buyer1, Buyer2, Buyer3, SuperJump, Collector1, Collector2, Collector3, SixthSense,
		BUYER = Buyer1, COMPATRIOT = Buyer2, TRADER = Buyer3, JUMPER = SuperJump, COLLEC1 = Collector1, COLLEC2 = Collector2, COLLEC3 = Collector3, DOGSENSE = SixthSense
	}
