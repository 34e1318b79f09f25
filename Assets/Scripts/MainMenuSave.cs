/*
 * Seeds and normalises the player's saved data each time the main menu starts. Start runs LoadData
 * and then asks Unity to unload assets that nothing references. For nearly every PlayerPrefs key,
 * LoadData writes back the stored value, or a default when the key is missing, and then forces a
 * save. Existing progress is kept and only missing keys are filled in, so scripts that run after
 * this find every key present in storage. Two keys are exceptions: Hero Selected is reset to 0,
 * and lan is recomputed from the system language on every run.
 */
using UnityEngine;

	/// <summary>
	/// The component's work happens entirely in Start. It has no public members, so other scripts
	/// only see its results through the PlayerPrefs keys it writes and the save it forces at the
	/// end.
	/// </summary>
	public class MainMenuSave : MonoBehaviour {

		private static int numberOfDiams;
		/// <summary>
		/// These fields are static, so there is one copy per type. The values loaded last outlive
		/// this component and any scene change, and every instance of the class writes to the same
		/// fields. HsDist and HsDiams are set from storage in LoadData.
		/// </summary>
		private static int HsDist;
		private static int HsDiams;


		/// <summary>
		/// Unity calls Start once per component, when it is first enabled and before its first
		/// Update. Unity does not order Start calls across objects unless script execution order is
		/// configured, so another menu script's Start may read PlayerPrefs before this one has
		/// seeded missing keys.
		/// </summary>
		void Start () {

			// Seeding runs first, so the forced save in LoadData has already been issued when
			// asset unloading begins.
			LoadData();
			// UnloadUnusedAssets frees loaded assets that no object references, such as ones left
			// over from a previously loaded scene. It returns an AsyncOperation that is not
			// awaited here, so the unloading continues in the background while the menu runs.
			Resources.UnloadUnusedAssets();
		}

		/// <summary>
		/// Almost every line follows the form SetInt(key, GetInt(key, d)). GetInt returns the
		/// stored value when the key exists and d otherwise, and SetInt writes that result back.
		/// For example, with Number Of Jumps stored as 42, the line rewrites 42; on a fresh install
		/// it creates the key with 0. Running the method twice leaves the same values, apart from
		/// the keys it overwrites unconditionally.
		/// </summary>
		void LoadData(){

			// The value read here is thrown away. The next line stores 0 whatever was saved
			// before, so Hero Selected is 0 after every start of this component, not only on a
			// fresh install.
			PlayerPrefs.GetInt("Hero Selected", 0);
			PlayerPrefs.SetInt("Hero Selected", 0);
			
			// TEST_PROUT and TEST_DAPROUT default to 1 rather than 0, so a fresh save holds 1 for
			// both keys. An existing value is kept as it is.
			PlayerPrefs.SetInt("TEST_PROUT", PlayerPrefs.GetInt("TEST_PROUT",1) );
			
			PlayerPrefs.SetInt("TEST_DAPROUT", PlayerPrefs.GetInt("TEST_DAPROUT",1) );

			// Number Of Diams starts at 0 on a fresh save. A stored balance is rewritten
			// unchanged.
			PlayerPrefs.SetInt("Number Of Diams", PlayerPrefs.GetInt("Number Of Diams", 0));

			
			// Application.systemLanguage is a SystemLanguage enum, and ToString yields the member
			// name, so these comparisons match names such as English or French. Unlike the seeded
			// keys, lan is overwritten on every run, so any value another script stores is
			// replaced at the next start.
			if(Application.systemLanguage.ToString() == "English"){
				PlayerPrefs.SetString("lan", "en");
			}
			else if(Application.systemLanguage.ToString() == "French"){
				PlayerPrefs.SetString("lan", "fr");
			}
			else if(Application.systemLanguage.ToString() == "German"){
				PlayerPrefs.SetString("lan", "de");
			}
			else if(Application.systemLanguage.ToString() == "Italian"){
				PlayerPrefs.SetString("lan", "it");
			}
			else if(Application.systemLanguage.ToString() == "Spanish"){
				// Spanish is stored as sp, not es, so code that reads lan must compare against sp
				// for Spanish.
				PlayerPrefs.SetString("lan", "sp");
			}
			else{
				PlayerPrefs.SetString("lan", "en");
			}

			// The High Score keys all default to 0 and keep any stored record.
			PlayerPrefs.SetInt("High Score Jail", PlayerPrefs.GetInt("High Score Jail", 0));
			// The stored value is read into the static field first and then written back. After
			// these lines HsDist and HsDiams equal what PlayerPrefs holds, which is 0 on a fresh
			// save.
			HsDist = PlayerPrefs.GetInt("High Score Distance", 0);
			PlayerPrefs.SetInt("High Score Distance", HsDist);
			HsDiams = PlayerPrefs.GetInt("High Score Diams", 0);
			PlayerPrefs.SetInt("High Score Diams", HsDiams);
			PlayerPrefs.SetInt("High Score Paint", PlayerPrefs.GetInt("High Score Paint", 0));
			PlayerPrefs.SetInt("High Score Bonus Gathered", PlayerPrefs.GetInt("High Score Bonus Gathered", 0));
			PlayerPrefs.SetInt("High Score Bonus Used", PlayerPrefs.GetInt("High Score Bonus Used", 0));
			
			// The Total Score and lifetime statistic counters below all start at 0, except the
			// Most Used and Less Used keys.
			PlayerPrefs.SetInt("Total Score Jail", PlayerPrefs.GetInt("Total Score Jail", 0));
			PlayerPrefs.SetInt("Total Score Distance", PlayerPrefs.GetInt("Total Score Distance", 0));
			// GetInt without a default argument returns 0 for a missing key, so this line behaves
			// like its neighbours that pass 0 explicitly.
			PlayerPrefs.SetInt("Total Score Diams", PlayerPrefs.GetInt("Total Score Diams"));
			PlayerPrefs.SetInt("Total Score Paint", PlayerPrefs.GetInt("Total Score Paint", 0));
			PlayerPrefs.SetInt("Total Score Bonus Gathered", PlayerPrefs.GetInt("Total Score Bonus Gathered", 0));
			PlayerPrefs.SetInt("Total Score Bonus Used", PlayerPrefs.GetInt("Total Score Bonus Used", 0));
			// Time With Him and Time With Her are separate counters with no link in this code,
			// both seeded at 0.
			PlayerPrefs.SetInt("Time With Him", PlayerPrefs.GetInt("Time With Him", 0));
			PlayerPrefs.SetInt("Time With Her", PlayerPrefs.GetInt("Time With Her", 0));
			PlayerPrefs.SetInt("Diamonds Spent", PlayerPrefs.GetInt("Diamonds Spent", 0));
			PlayerPrefs.SetInt("Collections Sold", PlayerPrefs.GetInt("Collections Sold", 0));
			PlayerPrefs.SetInt("Diamonds Earned Selling Collections", PlayerPrefs.GetInt("Diamonds Earned Selling Collections", 0));
			PlayerPrefs.SetInt("Number Of Mission Completed", PlayerPrefs.GetInt("Number Of Mission Completed", 0));
			PlayerPrefs.SetInt("Total Bonus Unlocked", PlayerPrefs.GetInt("Total Bonus Unlocked", 0));
			// Bonus Most Used, Gadget Most Used, Outfit Most Used and Outfit Less Used default to
			// -1, unlike the 0 of the counters around them. Any reader that uses them as an index
			// must handle -1 on a fresh save.
			PlayerPrefs.SetInt("Bonus Most Used", PlayerPrefs.GetInt("Bonus Most Used", -1));
			PlayerPrefs.SetInt("Total Gadget Bought", PlayerPrefs.GetInt("Total Gadget Bought", 0));
			PlayerPrefs.SetInt("Gadget Most Used", PlayerPrefs.GetInt("Gadget Most Used", -1));
			PlayerPrefs.SetInt("Total Bonus Cost", PlayerPrefs.GetInt("Total Bonus Cost", 0));
			PlayerPrefs.SetInt("Total Gadget Cost", PlayerPrefs.GetInt("Total Gadget Cost", 0));
			PlayerPrefs.SetInt("Total Outfits Unlocked", PlayerPrefs.GetInt("Total Outfits Unlocked", 0));
			PlayerPrefs.SetInt("Outfits Unlocked For Him", PlayerPrefs.GetInt("Outfits Unlocked For Him", 0));
			PlayerPrefs.SetInt("Outfits Unlocked For Her", PlayerPrefs.GetInt("Outfits Unlocked For Her", 0));
			PlayerPrefs.SetInt("Outfit Most Used", PlayerPrefs.GetInt("Outfit Most Used", -1));
			PlayerPrefs.SetInt("Outfit Less Used", PlayerPrefs.GetInt("Outfit Less Used", -1));
			PlayerPrefs.SetInt("Number Of Outfits Used", PlayerPrefs.GetInt("Number Of Outfits Used", 0));
			PlayerPrefs.SetInt("Number Of Jumps", PlayerPrefs.GetInt("Number Of Jumps", 0));
			PlayerPrefs.SetInt("Times Caught By Guards", PlayerPrefs.GetInt("Times Caught By Guards", 0));
			PlayerPrefs.SetInt("Times Bitten By Dogs", PlayerPrefs.GetInt("Times Bitten By Dogs", 0));
			PlayerPrefs.SetInt("Number Of Broken Statues", PlayerPrefs.GetInt("Number Of Broken Statues", 0));
			PlayerPrefs.SetInt("Number Of Alarm Activated", PlayerPrefs.GetInt("Number Of Alarm Activated", 0));
			PlayerPrefs.SetInt("Number Of PERFECT", PlayerPrefs.GetInt("Number Of PERFECT", 0));
			
			// Outfit M Current defaults to 0, while Outfit F Current below defaults to 7. Each
			// outfit after it has an Unlocked flag and a Time counter, seeded in pairs.
			PlayerPrefs.SetInt("Outfit M Current", PlayerPrefs.GetInt("Outfit M Current", 0));
			
			// Robber is the only M outfit whose Unlocked flag defaults to 1, so a fresh save
			// already has it set. Every other M outfit starts at 0.
			PlayerPrefs.SetInt("Outfit M Robber Unlocked", PlayerPrefs.GetInt("Outfit M Robber Unlocked", 1));
			PlayerPrefs.SetInt("Outfit M Robber Time", PlayerPrefs.GetInt("Outfit M Robber Time", 0));
			
			// Again no default is passed, so a missing Santaclaus Unlocked key reads as 0, the
			// same as the other locked outfits.
			PlayerPrefs.SetInt("Outfit M Santaclaus Unlocked", PlayerPrefs.GetInt("Outfit M Santaclaus Unlocked"));
			PlayerPrefs.SetInt("Outfit M Santaclaus Time", PlayerPrefs.GetInt("Outfit M Santaclaus Time", 0));
			
			PlayerPrefs.SetInt("Outfit M Student Unlocked", PlayerPrefs.GetInt("Outfit M Student Unlocked", 0));
			PlayerPrefs.SetInt("Outfit M Student Time", PlayerPrefs.GetInt("Outfit M Student Time", 0));
			
			PlayerPrefs.SetInt("Outfit M Hitech Unlocked", PlayerPrefs.GetInt("Outfit M Hitech Unlocked", 0));
			PlayerPrefs.SetInt("Outfit M Hitech Time", PlayerPrefs.GetInt("Outfit M Hitech Time", 0));
			
			PlayerPrefs.SetInt("Outfit M Robin Unlocked", PlayerPrefs.GetInt("Outfit M Robin Unlocked", 0));
			PlayerPrefs.SetInt("Outfit M Robin Time", PlayerPrefs.GetInt("Outfit M Robin Time", 0));
			
			PlayerPrefs.SetInt("Outfit M Gangster Unlocked", PlayerPrefs.GetInt("Outfit M Gangster Unlocked", 0));
			PlayerPrefs.SetInt("Outfit M Gangster Time", PlayerPrefs.GetInt("Outfit M Gangster Time", 0));
			
			PlayerPrefs.SetInt("Outfit M Fox Unlocked", PlayerPrefs.GetInt("Outfit M Fox Unlocked", 0));
			PlayerPrefs.SetInt("Outfit M Fox Time", PlayerPrefs.GetInt("Outfit M Fox Time", 0));
			
			
			// Outfit F Current defaults to 7, not 0. Changing this number changes what every fresh
			// save holds, while existing saves keep their stored value.
			PlayerPrefs.SetInt("Outfit F Current", PlayerPrefs.GetInt("Outfit F Current", 7));

			// As on the M side, F Robber is the only outfit whose Unlocked flag defaults to 1.
			PlayerPrefs.SetInt("Outfit F Robber Unlocked", PlayerPrefs.GetInt("Outfit F Robber Unlocked", 1));
			PlayerPrefs.SetInt("Outfit F Robber Time", PlayerPrefs.GetInt("Outfit F Robber Time", 0));
			
			PlayerPrefs.SetInt("Outfit F Secret Unlocked", PlayerPrefs.GetInt("Outfit F Secret Unlocked", 0));
			PlayerPrefs.SetInt("Outfit F Secret Time", PlayerPrefs.GetInt("Outfit F Secret Time", 0));
			
			PlayerPrefs.SetInt("Outfit F Davis Unlocked", PlayerPrefs.GetInt("Outfit F Davis Unlocked", 0));
			PlayerPrefs.SetInt("Outfit F Davis Time", PlayerPrefs.GetInt("Outfit F Davis Time", 0));

			PlayerPrefs.SetInt("Outfit F Jogger Unlocked", PlayerPrefs.GetInt("Outfit F Jogger Unlocked", 0));
			PlayerPrefs.SetInt("Outfit F Jogger Time", PlayerPrefs.GetInt("Outfit F Jogger Time", 0));

			PlayerPrefs.SetInt("Outfit F Gothic Unlocked", PlayerPrefs.GetInt("Outfit F Gothic Unlocked", 0));
			PlayerPrefs.SetInt("Outfit F Gothic Time", PlayerPrefs.GetInt("Outfit F Gothic Time", 0));
			
			PlayerPrefs.SetInt("Outfit F School Unlocked", PlayerPrefs.GetInt("Outfit F School Unlocked", 0));
			PlayerPrefs.SetInt("Outfit F School Time", PlayerPrefs.GetInt("Outfit F School Time", 0));

			PlayerPrefs.SetInt("Outfit F Sexy Unlocked", PlayerPrefs.GetInt("Outfit F Sexy Unlocked", 0));
			PlayerPrefs.SetInt("Outfit F Sexy Time", PlayerPrefs.GetInt("Outfit F Sexy Time", 0));
			
		
			// Five bonus families (Oil, Vaccum, Elec, Energy, Score) each get three numbered
			// Unlocked flags plus Gathered and Used counters, all defaulting to 0. The key
			// spelling Vaccum must be matched exactly by readers, because PlayerPrefs keys are
			// compared as exact strings.
			PlayerPrefs.SetInt("Bonus Oil 1 Unlocked", PlayerPrefs.GetInt("Bonus Oil 1 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Oil 2 Unlocked", PlayerPrefs.GetInt("Bonus Oil 2 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Oil 3 Unlocked", PlayerPrefs.GetInt("Bonus Oil 3 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Oil Gathered", PlayerPrefs.GetInt("Bonus Oil Gathered", 0));
			PlayerPrefs.SetInt("Bonus Oil Used", PlayerPrefs.GetInt("Bonus Oil Used", 0));

			PlayerPrefs.SetInt("Bonus Vaccum 1 Unlocked", PlayerPrefs.GetInt("Bonus Vaccum 1 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Vaccum 2 Unlocked", PlayerPrefs.GetInt("Bonus Vaccum 2 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Vaccum 3 Unlocked", PlayerPrefs.GetInt("Bonus Vaccum 3 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Vaccum Gathered", PlayerPrefs.GetInt("Bonus Vaccum Gathered", 0));
			PlayerPrefs.SetInt("Bonus Vaccum Used", PlayerPrefs.GetInt("Bonus Vaccum Used", 0));

			PlayerPrefs.SetInt("Bonus Elec 1 Unlocked", PlayerPrefs.GetInt("Bonus Elec 1 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Elec 2 Unlocked", PlayerPrefs.GetInt("Bonus Elec 2 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Elec 3 Unlocked", PlayerPrefs.GetInt("Bonus Elec 3 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Elec Gathered", PlayerPrefs.GetInt("Bonus Elec Gathered", 0));
			PlayerPrefs.SetInt("Bonus Elec Used", PlayerPrefs.GetInt("Bonus Elec Used", 0));

			PlayerPrefs.SetInt("Bonus Energy 1 Unlocked", PlayerPrefs.GetInt("Bonus Energy 1 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Energy 2 Unlocked", PlayerPrefs.GetInt("Bonus Energy 2 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Energy 3 Unlocked", PlayerPrefs.GetInt("Bonus Energy 3 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Energy Gathered", PlayerPrefs.GetInt("Bonus Energy Gathered", 0));
			PlayerPrefs.SetInt("Bonus Energy Used", PlayerPrefs.GetInt("Bonus Energy Used", 0));

			PlayerPrefs.SetInt("Bonus Score 1 Unlocked", PlayerPrefs.GetInt("Bonus Score 1 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Score 2 Unlocked", PlayerPrefs.GetInt("Bonus Score 2 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Score 3 Unlocked", PlayerPrefs.GetInt("Bonus Score 3 Unlocked",0));
			PlayerPrefs.SetInt("Bonus Score Gathered", PlayerPrefs.GetInt("Bonus Score Gathered", 0));
			PlayerPrefs.SetInt("Bonus Score Used", PlayerPrefs.GetInt("Bonus Score Used", 0));

			// Four gadget families (Smoke, Small Boost, Super Boost, Giga Boost) each get Number,
			// Used and Bought counters, all defaulting to 0.
			PlayerPrefs.SetInt("Gadget Smoke Number", PlayerPrefs.GetInt("Gadget Smoke Number", 0));
			PlayerPrefs.SetInt("Gadget Smoke Used", PlayerPrefs.GetInt("Gadget Smoke Used", 0));
			PlayerPrefs.SetInt("Gadget Smoke Bought", PlayerPrefs.GetInt("Gadget Smoke Bought", 0));

			PlayerPrefs.SetInt("Gadget Small Boost Number", PlayerPrefs.GetInt("Gadget Small Boost Number", 0));
			PlayerPrefs.SetInt("Gadget Small Boost Used", PlayerPrefs.GetInt("Gadget Small Boost Used", 0));
			PlayerPrefs.SetInt("Gadget Small Boost Bought", PlayerPrefs.GetInt("Gadget Small Boost Bought", 0));
	
			PlayerPrefs.SetInt("Gadget Super Boost Number", PlayerPrefs.GetInt("Gadget Super Boost Number", 0));
			PlayerPrefs.SetInt("Gadget Super Boost Used", PlayerPrefs.GetInt("Gadget Super Boost Used", 0));
			PlayerPrefs.SetInt("Gadget Super Boost Bought", PlayerPrefs.GetInt("Gadget Super Boost Bought", 0));

			PlayerPrefs.SetInt("Gadget Giga Boost Number", PlayerPrefs.GetInt("Gadget Giga Boost Number", 0));
			PlayerPrefs.SetInt("Gadget Giga Boost Used", PlayerPrefs.GetInt("Gadget Giga Boost Used", 0));
			PlayerPrefs.SetInt("Gadget Giga Boost Bought", PlayerPrefs.GetInt("Gadget Giga Boost Bought", 0));


			// Six collections (Ixmelix, Vangogh, Delacroix, Delatour, Picasso, Bruegel) each get a
			// Once flag and four numbered Owned flags, all defaulting to 0.
			PlayerPrefs.SetInt("Collection Ixmelix Once", PlayerPrefs.GetInt("Collection Ixmelix Once", 0));
			PlayerPrefs.SetInt("Collection Ixmelix 1 Owned", PlayerPrefs.GetInt("Collection Ixmelix 1 Owned", 0));
			PlayerPrefs.SetInt("Collection Ixmelix 2 Owned", PlayerPrefs.GetInt("Collection Ixmelix 2 Owned", 0));
			PlayerPrefs.SetInt("Collection Ixmelix 3 Owned", PlayerPrefs.GetInt("Collection Ixmelix 3 Owned", 0));
			PlayerPrefs.SetInt("Collection Ixmelix 4 Owned", PlayerPrefs.GetInt("Collection Ixmelix 4 Owned", 0));

			PlayerPrefs.SetInt("Collection Vangogh Once", PlayerPrefs.GetInt("Collection Vangogh Once", 0));
			PlayerPrefs.SetInt("Collection Vangogh 1 Owned", PlayerPrefs.GetInt("Collection Vangogh 1 Owned", 0));
			PlayerPrefs.SetInt("Collection Vangogh 2 Owned", PlayerPrefs.GetInt("Collection Vangogh 2 Owned", 0));
			PlayerPrefs.SetInt("Collection Vangogh 3 Owned", PlayerPrefs.GetInt("Collection Vangogh 3 Owned", 0));
			PlayerPrefs.SetInt("Collection Vangogh 4 Owned", PlayerPrefs.GetInt("Collection Vangogh 4 Owned", 0));

			PlayerPrefs.SetInt("Collection Delacroix Once", PlayerPrefs.GetInt("Collection Delacroix Once", 0));
			PlayerPrefs.SetInt("Collection Delacroix 1 Owned", PlayerPrefs.GetInt("Collection Delacroix 1 Owned", 0));
			PlayerPrefs.SetInt("Collection Delacroix 2 Owned", PlayerPrefs.GetInt("Collection Delacroix 2 Owned", 0));
			PlayerPrefs.SetInt("Collection Delacroix 3 Owned", PlayerPrefs.GetInt("Collection Delacroix 3 Owned", 0));
			PlayerPrefs.SetInt("Collection Delacroix 4 Owned", PlayerPrefs.GetInt("Collection Delacroix 4 Owned", 0));

			PlayerPrefs.SetInt("Collection Delatour Once", PlayerPrefs.GetInt("Collection Delatour Once", 0));
			PlayerPrefs.SetInt("Collection Delatour 1 Owned", PlayerPrefs.GetInt("Collection Delatour 1 Owned", 0));
			PlayerPrefs.SetInt("Collection Delatour 2 Owned", PlayerPrefs.GetInt("Collection Delatour 2 Owned", 0));
			PlayerPrefs.SetInt("Collection Delatour 3 Owned", PlayerPrefs.GetInt("Collection Delatour 3 Owned", 0));
			PlayerPrefs.SetInt("Collection Delatour 4 Owned", PlayerPrefs.GetInt("Collection Delatour 4 Owned", 0));

			PlayerPrefs.SetInt("Collection Picasso Once", PlayerPrefs.GetInt("Collection Picasso Once", 0));
			PlayerPrefs.SetInt("Collection Picasso 1 Owned", PlayerPrefs.GetInt("Collection Picasso 1 Owned", 0));
			PlayerPrefs.SetInt("Collection Picasso 2 Owned", PlayerPrefs.GetInt("Collection Picasso 2 Owned", 0));
			PlayerPrefs.SetInt("Collection Picasso 3 Owned", PlayerPrefs.GetInt("Collection Picasso 3 Owned", 0));
			PlayerPrefs.SetInt("Collection Picasso 4 Owned", PlayerPrefs.GetInt("Collection Picasso 4 Owned", 0));

			PlayerPrefs.SetInt("Collection Bruegel Once", PlayerPrefs.GetInt("Collection Bruegel Once", 0));
			PlayerPrefs.SetInt("Collection Bruegel 1 Owned", PlayerPrefs.GetInt("Collection Bruegel 1 Owned", 0));
			PlayerPrefs.SetInt("Collection Bruegel 2 Owned", PlayerPrefs.GetInt("Collection Bruegel 2 Owned", 0));
			PlayerPrefs.SetInt("Collection Bruegel 3 Owned", PlayerPrefs.GetInt("Collection Bruegel 3 Owned", 0));
			PlayerPrefs.SetInt("Collection Bruegel 4 Owned", PlayerPrefs.GetInt("Collection Bruegel 4 Owned", 0));


			// Skill Buyer 1 passes no default, so a missing key reads as 0, matching Buyer 2 and
			// 3.
			PlayerPrefs.SetInt("Skill Buyer 1 Unlocked", PlayerPrefs.GetInt("Skill Buyer 1 Unlocked"));
			PlayerPrefs.SetInt("Skill Buyer 2 Unlocked", PlayerPrefs.GetInt("Skill Buyer 2 Unlocked",0));
			PlayerPrefs.SetInt("Skill Buyer 3 Unlocked", PlayerPrefs.GetInt("Skill Buyer 3 Unlocked",0));
			
			PlayerPrefs.SetInt("Skill Superjump Unlocked", PlayerPrefs.GetInt("Skill Superjump Unlocked",0));
			
			PlayerPrefs.SetInt("Skill Collec 1 Unlocked", PlayerPrefs.GetInt("Skill Collec 1 Unlocked",0));
			PlayerPrefs.SetInt("Skill Collec 2 Unlocked", PlayerPrefs.GetInt("Skill Collec 2 Unlocked",0));
			PlayerPrefs.SetInt("Skill Collec 3 Unlocked", PlayerPrefs.GetInt("Skill Collec 3 Unlocked",0));
			
			PlayerPrefs.SetInt("Skill Dogsens Unlocked", PlayerPrefs.GetInt("Skill Dogsens Unlocked",0));

			// Succes 1 to 18 each get an Unlocked flag. Only Succes 4, 5, 13, 14, 16 and 17 also
			// get a Helper key, and all of them default to 0.
			PlayerPrefs.SetInt("Number Of Succes Unlocked", PlayerPrefs.GetInt("Number Of Succes Unlocked",0));
			PlayerPrefs.SetInt("Succes 1 Unlocked", PlayerPrefs.GetInt("Succes 1 Unlocked",0));
			PlayerPrefs.SetInt("Succes 2 Unlocked", PlayerPrefs.GetInt("Succes 2 Unlocked",0));
			PlayerPrefs.SetInt("Succes 3 Unlocked", PlayerPrefs.GetInt("Succes 3 Unlocked",0));
			PlayerPrefs.SetInt("Succes 4 Unlocked", PlayerPrefs.GetInt("Succes 4 Unlocked",0));
			PlayerPrefs.SetInt("Succes 4 Helper", PlayerPrefs.GetInt("Succes 4 Helper",0));
			PlayerPrefs.SetInt("Succes 5 Unlocked", PlayerPrefs.GetInt("Succes 5 Unlocked",0));
			PlayerPrefs.SetInt("Succes 5 Helper", PlayerPrefs.GetInt("Succes 5 Helper",0));
			PlayerPrefs.SetInt("Succes 6 Unlocked", PlayerPrefs.GetInt("Succes 6 Unlocked",0));
			PlayerPrefs.SetInt("Succes 7 Unlocked", PlayerPrefs.GetInt("Succes 7 Unlocked",0));
			PlayerPrefs.SetInt("Succes 8 Unlocked", PlayerPrefs.GetInt("Succes 8 Unlocked",0));
			PlayerPrefs.SetInt("Succes 9 Unlocked", PlayerPrefs.GetInt("Succes 9 Unlocked",0));
			PlayerPrefs.SetInt("Succes 10 Unlocked", PlayerPrefs.GetInt("Succes 10 Unlocked",0));
			PlayerPrefs.SetInt("Succes 11 Unlocked", PlayerPrefs.GetInt("Succes 11 Unlocked",0));
			PlayerPrefs.SetInt("Succes 12 Unlocked", PlayerPrefs.GetInt("Succes 12 Unlocked",0));
			PlayerPrefs.SetInt("Succes 13 Unlocked", PlayerPrefs.GetInt("Succes 13 Unlocked",0));
			PlayerPrefs.SetInt("Succes 13 Helper", PlayerPrefs.GetInt("Succes 13 Helper",0));
			PlayerPrefs.SetInt("Succes 14 Unlocked", PlayerPrefs.GetInt("Succes 14 Unlocked",0));
			PlayerPrefs.SetInt("Succes 14 Helper", PlayerPrefs.GetInt("Succes 14 Helper",0));
			PlayerPrefs.SetInt("Succes 15 Unlocked", PlayerPrefs.GetInt("Succes 15 Unlocked",0));
			PlayerPrefs.SetInt("Succes 16 Unlocked", PlayerPrefs.GetInt("Succes 16 Unlocked",0));
			PlayerPrefs.SetInt("Succes 16 Helper", PlayerPrefs.GetInt("Succes 16 Helper",0));
			PlayerPrefs.SetInt("Succes 17 Unlocked", PlayerPrefs.GetInt("Succes 17 Unlocked",0));
			PlayerPrefs.SetInt("Succes 17 Helper", PlayerPrefs.GetInt("Succes 17 Helper",0));
			PlayerPrefs.SetInt("Succes 18 Unlocked", PlayerPrefs.GetInt("Succes 18 Unlocked",0));

			// Mission 1 to 18 use the spaced form "Mission N Times Achieved". Missions 19 to 21
			// further down use a different key shape with no spaces.
			PlayerPrefs.SetInt("Mission 1 Times Achieved", PlayerPrefs.GetInt("Mission 1 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 2 Times Achieved", PlayerPrefs.GetInt("Mission 2 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 3 Times Achieved", PlayerPrefs.GetInt("Mission 3 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 4 Times Achieved", PlayerPrefs.GetInt("Mission 4 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 5 Times Achieved", PlayerPrefs.GetInt("Mission 5 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 6 Times Achieved", PlayerPrefs.GetInt("Mission 6 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 7 Times Achieved", PlayerPrefs.GetInt("Mission 7 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 8 Times Achieved", PlayerPrefs.GetInt("Mission 8 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 9 Times Achieved", PlayerPrefs.GetInt("Mission 9 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 10 Times Achieved", PlayerPrefs.GetInt("Mission 10 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 11 Times Achieved", PlayerPrefs.GetInt("Mission 11 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 12 Times Achieved", PlayerPrefs.GetInt("Mission 12 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 13 Times Achieved", PlayerPrefs.GetInt("Mission 13 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 14 Times Achieved", PlayerPrefs.GetInt("Mission 14 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 15 Times Achieved", PlayerPrefs.GetInt("Mission 15 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 16 Times Achieved", PlayerPrefs.GetInt("Mission 16 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 17 Times Achieved", PlayerPrefs.GetInt("Mission 17 Times Achieved",0));
			PlayerPrefs.SetInt("Mission 18 Times Achieved", PlayerPrefs.GetInt("Mission 18 Times Achieved",0));

			// S1 to S18 POSTED and HS POSTED are eighteen numbered flags plus one extra, all
			// defaulting to 0.
			PlayerPrefs.SetInt("S1 POSTED", PlayerPrefs.GetInt("S1 POSTED",0));
			PlayerPrefs.SetInt("S2 POSTED", PlayerPrefs.GetInt("S2 POSTED",0));
			PlayerPrefs.SetInt("S3 POSTED", PlayerPrefs.GetInt("S3 POSTED",0));
			PlayerPrefs.SetInt("S4 POSTED", PlayerPrefs.GetInt("S4 POSTED",0));
			PlayerPrefs.SetInt("S5 POSTED", PlayerPrefs.GetInt("S5 POSTED",0));
			PlayerPrefs.SetInt("S6 POSTED", PlayerPrefs.GetInt("S6 POSTED",0));
			PlayerPrefs.SetInt("S7 POSTED", PlayerPrefs.GetInt("S7 POSTED",0));
			PlayerPrefs.SetInt("S8 POSTED", PlayerPrefs.GetInt("S8 POSTED",0));
			PlayerPrefs.SetInt("S9 POSTED", PlayerPrefs.GetInt("S9 POSTED",0));
			PlayerPrefs.SetInt("S10 POSTED", PlayerPrefs.GetInt("S10 POSTED",0));
			PlayerPrefs.SetInt("S11 POSTED", PlayerPrefs.GetInt("S11 POSTED",0));
			PlayerPrefs.SetInt("S12 POSTED", PlayerPrefs.GetInt("S12 POSTED",0));
			PlayerPrefs.SetInt("S13 POSTED", PlayerPrefs.GetInt("S13 POSTED",0));
			PlayerPrefs.SetInt("S14 POSTED", PlayerPrefs.GetInt("S14 POSTED",0));
			PlayerPrefs.SetInt("S15 POSTED", PlayerPrefs.GetInt("S15 POSTED",0));
			PlayerPrefs.SetInt("S16 POSTED", PlayerPrefs.GetInt("S16 POSTED",0));
			PlayerPrefs.SetInt("S17 POSTED", PlayerPrefs.GetInt("S17 POSTED",0));
			PlayerPrefs.SetInt("S18 POSTED", PlayerPrefs.GetInt("S18 POSTED",0));
			PlayerPrefs.SetInt("HS POSTED", PlayerPrefs.GetInt("HS POSTED",0));
			
			// The sale keys and Has Bought Diams all default to 0. Smoke and each boost have
			// separate 1 and 3 sale keys.
			PlayerPrefs.SetInt("Next Sale", PlayerPrefs.GetInt("Next Sale",0));
			PlayerPrefs.SetInt("Smoke1 Sale", PlayerPrefs.GetInt("Smoke1 Sale",0));
			PlayerPrefs.SetInt("Smoke3 Sale", PlayerPrefs.GetInt("Smoke3 Sale",0));
			PlayerPrefs.SetInt("Boost1 Sale", PlayerPrefs.GetInt("Boost1 Sale",0));
			PlayerPrefs.SetInt("Boost3 Sale", PlayerPrefs.GetInt("Boost3 Sale",0));
			PlayerPrefs.SetInt("Super Boost1 Sale", PlayerPrefs.GetInt("Super Boost1 Sale",0));
			PlayerPrefs.SetInt("Super Boost3 Sale", PlayerPrefs.GetInt("Super Boost3 Sale",0));
			PlayerPrefs.SetInt("Giga Boost1 Sale", PlayerPrefs.GetInt("Giga Boost1 Sale",0));
			PlayerPrefs.SetInt("Giga Boost3 Sale", PlayerPrefs.GetInt("Giga Boost3 Sale",0));
			PlayerPrefs.SetInt("Has Bought Diams", PlayerPrefs.GetInt("Has Bought Diams",0));

			// Music, sound and effects options default to 1 on a fresh install. A stored 0 is
			// kept, so a player's earlier choice survives the next start.
			PlayerPrefs.SetInt("Options Music", PlayerPrefs.GetInt("Options Music",1));
			PlayerPrefs.SetInt("Options Sound", PlayerPrefs.GetInt("Options Sound",1));
			PlayerPrefs.SetInt("Options Effects", PlayerPrefs.GetInt("Options Effects",1));
			
			// Every help and tips flag defaults to 1 rather than 0, so a fresh save holds 1 for
			// all eleven keys.
			PlayerPrefs.SetInt("Help Popups Displayed", PlayerPrefs.GetInt("Help Popups Displayed",1));
			PlayerPrefs.SetInt("Help Outfits Displayed", PlayerPrefs.GetInt("Help Outfits Displayed",1));
			PlayerPrefs.SetInt("Help Bonus Displayed", PlayerPrefs.GetInt("Help Bonus Displayed",1));
			PlayerPrefs.SetInt("Help Gadgets1 Displayed", PlayerPrefs.GetInt("Help Gadgets1 Displayed",1));
			PlayerPrefs.SetInt("Help Gadgets2 Displayed", PlayerPrefs.GetInt("Help Gadgets2 Displayed",1));
			PlayerPrefs.SetInt("Help Skills Displayed", PlayerPrefs.GetInt("Help Skills Displayed",1));
			PlayerPrefs.SetInt("Help Challenges Displayed", PlayerPrefs.GetInt("Help Challenges Displayed",1));
			PlayerPrefs.SetInt("Help Collections Displayed", PlayerPrefs.GetInt("Help Collections Displayed",1));
			PlayerPrefs.SetInt("Help Statistics Displayed", PlayerPrefs.GetInt("Help Statistics Displayed",1));
			PlayerPrefs.SetInt("Help More Diamonds Displayed", PlayerPrefs.GetInt("Help More Diamonds Displayed",1));
			PlayerPrefs.SetInt("GamePlay Tips Displayed", PlayerPrefs.GetInt("GamePlay Tips Displayed",1));
			

			// These three keys are named Mission19, Mission20 and Mission21 with no spaces or
			// suffix, unlike Mission 1 to 18 above. A reader must use these exact strings.
			PlayerPrefs.SetInt("Mission19", PlayerPrefs.GetInt("Mission19",0));
			PlayerPrefs.SetInt("Mission20", PlayerPrefs.GetInt("Mission20",0));
			PlayerPrefs.SetInt("Mission21", PlayerPrefs.GetInt("Mission21",0));
			
			
			// Save writes all PlayerPrefs to disk now. Without it, Unity writes them when the
			// application quits normally, so a crash or forced kill would lose the keys seeded
			// above. Because it writes to disk, the call can take noticeable time on some
			// platforms.
			PlayerPrefs.Save();
		}
		


	}
