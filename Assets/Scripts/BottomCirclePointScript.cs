/*
 * Handles a click on a bottom indicator circle by moving a menu's selection to this circle's
 * index. typeNum picks which component on @object is driven. Each branch changes the selection
 * only when the index differs from the current one and the menu's isValid is true, and it first
 * saves the old index with setLastIndex. Moving to a higher index calls setValid(-1) or
 * setTurnLeft, and moving to a lower one calls setValid(1) or setTurnRight.
 */
using UnityEngine;
[System.Serializable]
public class BottomCirclePointScript : MonoBehaviour
{
	
	/// <summary>
	/// Must carry the component that typeNum selects, looked up by its type name on each click.
	/// </summary>
	public GameObject @object;
	/// <summary>
	/// The selection index this circle stands for.
	/// </summary>
	public int button_index;
	/// <summary>
	/// Values 1 to 8 choose the menu type; any other value makes a click do nothing.
	/// </summary>
	public int typeNum;
	
	// Use this for initialization
	public void Start ()
	{
	
	}
	
	// Update is called once per frame
	public void Update ()
	{
		
	}
	
	public void OnClick()
	{
		switch (typeNum)
		{
			//from menuTenues01 to menuLocal
			case 1:
			{
				MenuTenues01 gm  = @object.GetComponent("MenuTenues01") as MenuTenues01; 
				// Example: with index_selected 2, button_index 4 sets index 4 and calls
				// setValid(-1), while button_index 1 calls setValid(1). This branch also requires
				// MenuTenues01.mEquipOrBuy to be false.
				if(button_index != gm.index_selected  && gm.isValid == true&&!MenuTenues01.mEquipOrBuy)
				{
					gm.setLastIndex(gm.index_selected);
					if(button_index > gm.index_selected)
					{
						gm.index_selected = button_index;
						gm.setValid(-1);
					}
					else
					{
						gm.index_selected = button_index;
						gm.setValid(1);
					}
				}
				break;
			}
			
			//from menuGadget01  to BonusLocal
			case 2:
			{
				
				BounsLocal gm  = @object.GetComponent("BounsLocal") as BounsLocal; 
				if(button_index != gm.index_selected  && gm.isValid == true)
				{
					gm.setLastIndex(gm.index_selected);
					
					if(button_index > gm.index_selected)
					{
						gm.index_selected = button_index;
						gm.setValid(-1);
					}
					else
					{
						gm.index_selected = button_index;
						gm.setValid(1);
					}
				}
				
				break;
			}
			
			//from menuCompetences01 to GadgetWords
			case 3:
			{
				GadgetWords gm  = @object.GetComponent("GadgetWords") as GadgetWords; 
				if(button_index != gm.index_selected && gm.isValid == true  )
				{
					gm.setLastIndex(gm.index_selected);
					
					if(button_index > gm.index_selected)
					{
						gm.index_selected = button_index;
						gm.setValid(-1);
					}
					else
					{
						gm.index_selected = button_index;
						gm.setValid(1);
					}
				}
				
				break;
			}
			
			//from GadgetWords to Compentences
			case 4:
			{
				Compentences gm  = @object.GetComponent("Compentences") as Compentences; 
				if(button_index != gm.index_selected  && gm.isValid == true )
				{
					gm.setLastIndex(gm.index_selected);
					
					if(button_index > gm.index_selected)
					{
						gm.index_selected = button_index;
						gm.setValid(-1);
					}
					else
					{
						gm.index_selected = button_index;
						gm.setValid(1);
					}
				}
				
				break;
			}
			
			//from Compentences00 to Challenges
			case 5:
			{
				Challenges gm  = @object.GetComponent("Challenges") as Challenges; 
				if(button_index != gm.index_selected  && gm.isValid == true )
				{
					gm.setLastIndex(gm.index_selected);
					
					if(button_index > gm.index_selected)
					{
						gm.index_selected = button_index;
						gm.setValid(-1);
					}
					else
					{
						gm.index_selected = button_index;
						gm.setValid(1);
					}
				}
				
				break;
			}
			
			//from Challenges to CollectionsLocal
			case 6:
			{
				
				// Unlike most branches, this component is turned with setTurnLeft or setTurnRight
				// instead of setValid.
				CollectionsLoca gm  = @object.GetComponent("CollectionsLoca") as CollectionsLoca; 
				if(button_index != gm.index_selected  && gm.isValid == true  )
				{
					gm.setLastIndex(gm.index_selected);
					
					if(button_index > gm.index_selected)
					{
						gm.index_selected = button_index;
						gm.setTurnLeft();
					}
					else
					{
						gm.index_selected = button_index;
						gm.setTurnRight();
					}
				}
				
				
				
				break;
			}
			
			//from CollectionsLocal to StatLocalization
			case 7:
			{
				
				StatLocalization gm  = @object.GetComponent("StatLocalization") as StatLocalization; 
				if(button_index != gm.index_selected  && gm.isValid == true )
				{
					gm.setLastIndex(gm.index_selected);
					
					if(button_index > gm.index_selected)
					{
						gm.index_selected = button_index;
						gm.setValid(-1);
					}
					else
					{
						gm.index_selected = button_index;
						gm.setValid(1);
					}
				}
				
				break;
			}
			
			//from MoreDiamondsLoc to MoreDiamondsLoc
			case 8:
			{
				MoreDiamondsLoc gm  = @object.GetComponent("MoreDiamondsLoc") as MoreDiamondsLoc; 
				// MoreDiamondsLoc keeps index_selected as a static field, so the selection is read
				// and written on the type, while isValid is read from the instance.
				if(button_index != MoreDiamondsLoc.index_selected && gm.isValid == true )
				{
					gm.setLastIndex(MoreDiamondsLoc.index_selected);
					
					if(button_index > MoreDiamondsLoc.index_selected)
					{
						MoreDiamondsLoc.index_selected = button_index;
						gm.setTurnLeft();
					}
					else
					{
						MoreDiamondsLoc.index_selected = button_index;
						gm.setTurnRight();
					}
				}
				
				break;
				
			}
		}
	}
}
