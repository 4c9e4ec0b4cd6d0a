/*
 * Each frame shows the coin total and, while coins are at or below a cap set by the saved
 * "Upgrate3" level, the seconds until the next coin; above the cap that text is blanked. Start
 * looks up the TotalCoins component on the "Total Coins" object.
 */
using UnityEngine;

	public class GamePlayGUI : MonoBehaviour
			{
			public	GUIStyle _forLabel;
			void Start ()
				{
				totalCoinScript =GameObject.Find("Total Coins").GetComponent<TotalCoins>();
				ExternalInterfaceHandler.Instance.ExternalBackGroundAds = eEXTERNAL_BackGround_FullAds.Deactivate;
				}
			public	float coinsAtGameStart;
			public	TotalCoins totalCoinScript;
			public	GUIText _totalCoins;
			public	GUIText 	_gererateCoinsTimeGUI;
			public  TotalCoins _manageCoins;
			private  int upgrateValue;
			void Update()
				
			{
				// Levels 0 to 4 give caps of 50 to 70 in steps of 5; any other level keeps the
				// last cap.
				switch(PlayerPrefs.GetInt("Upgrate3")){
				case 0:
					upgrateValue=50;
					break;
				case 1:
					upgrateValue=55;	
					break;
				case 2:
					upgrateValue=60;
					break;
				case 3:
					upgrateValue=65;	
					break;
				case 4:
					upgrateValue=70;	
					break;

				}
				_totalCoins.text = totalCoinScript._totalCoinsRest.ToString();//displaying coins	
				if(_manageCoins._totalCoinsRest>upgrateValue)
					{
						_gererateCoinsTimeGUI.text=string.Empty;//if coins are more than the upgrade limit stop time countdown
						}
				else{
				_gererateCoinsTimeGUI.text  =  totalCoinScript.showTimeForNextCoins().ToString("f0");//timecountdown

					}


				}
				
			
			
			}
