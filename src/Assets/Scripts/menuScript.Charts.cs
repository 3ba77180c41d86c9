/*
 * Coroutines that fill menu panels and run batch construction a little at a time, so that no
 * single frame carries the whole job. Each statistics chart clears the old bars in its container,
 * reads the largest value from mS_ as a shared scale, and adds one bar per array entry with a 0.01
 * s pause. A chart stops early once its panel is no longer active. The person list and the floor
 * and lift builders instead yield single frames between steps, and call into mapScript_ or Build()
 * to change the map.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class menuScript : MonoBehaviour
{
	/// <summary>
	/// Adds one button under guiObjects[226] for each non-null entry of arrayCharsScripts and links
	/// it to both menu scripts and its character. If panel 225 is closed partway through, the loop
	/// ends early and the buttons at 232–235 and 465 are not made interactable.
	/// </summary>
	IEnumerator Create_PersonenButton (){
		int artCounter = 0;
		// The list is started over from empty on each run.
		arrPersonenButtons = new UnityScript.Lang.Array();
		int i= 0;
		for( i =0;i<mapScript_.arrayCharsScripts.Length;i ++ ) {
			if((guiObjects[225].activeSelf)){
				if((mapScript_.arrayCharsScripts[i] != null)){
					GameObject button= (GameObject)Instantiate(guiPrefabs[ 6 ],guiObjects[ 226 ].transform );
					// Favorites are moved to the first sibling slot, so each later favorite ends
					// up above the earlier ones.
					if(( mapScript_.arrayCharsScripts[ i ].favorite == true)){
						button.transform.SetSiblingIndex( 0 );
					}
					personenButtonEmptyScript bS= (personenButtonEmptyScript)button.GetComponent(typeof(personenButtonEmptyScript));
					bS.mS_=  mS_ ;
					bS.menuS_=  this ;
					bS.charScript_=  mapScript_.arrayCharsScripts[ i ];
					arrPersonenButtons.Add( bS );
					artCounter ++;
					// The counter has to pass 300 before a frame is yielded, so the yield comes
					// after the 301st button and then once per further 301 buttons.
					if (artCounter >  300 ) {
						artCounter =  0 ;
						yield return null;
					}
				}

			}else{
				yield break;
			}
		}
		((Button)guiObjects[ 232 ].GetComponent( typeof( Button ) )).interactable =  true ;
		((Button)guiObjects[ 233 ].GetComponent( typeof( Button ) )).interactable =  true ;
		((Button)guiObjects[ 234 ].GetComponent( typeof( Button ) )).interactable =  true ;
		((Button)guiObjects[ 235 ].GetComponent( typeof( Button ) )).interactable =  true ;
		( (Button)guiObjects[ 465 ].GetComponent( typeof( Button ) )).interactable =  true ;
		yield break;
	}
	/// <summary>
	/// Draws three bars per entry: income and expenses on one common scale, plus a third bar that
	/// shows the net result as text.
	/// </summary>
	IEnumerator CreateBalken_Statistics_Bilanz (){
		DestroyOldBalken( 125 );
		DestroyOldBalken( 126 );
		DestroyOldBalken( 127 );
		int highestEinnahmen =  mS_.Get_Stats_Bilanz_Einnahmen_Highest (  );
		int highestAusgaben =  mS_.Get_Stats_Bilanz_Ausgaben_Highest (  );
		int highest =  0 ;
		// Both bars are scaled by the larger of the two maxima, so their lengths can be compared.
		// On a tie the expenses maximum is used, which is the same value.
		if((highestEinnahmen > highestAusgaben)){
			highest =  highestEinnahmen ;
		}else{
			highest =  highestAusgaben ;
		}
		int i = 0;
		while(true){
			// The loop length comes from stats_bilanz_einnahmen alone, and stats_bilanz_ausgaben
			// is read with the same index.
			if (i >= mS_.stats_bilanz_einnahmen.Length) break;

			// For example, 500 income minus 300 expenses gives 200, which is labelled "$ " +
			// GetMoney(200). Negative results are passed on unchanged.
			int resWin =  mS_.stats_bilanz_einnahmen[ i ] -mS_.stats_bilanz_ausgaben[ i ] ;
			GameObject balken;
			balken = CreateBalken ( 125 ) as GameObject;
			((statisticBalkenScript)balken.GetComponent(typeof(statisticBalkenScript))).SetBalken((float) mS_.stats_bilanz_einnahmen[ i ] , (float) highest,380f,17f,"null",5);

			balken = CreateBalken ( 126 ) as GameObject;
			((statisticBalkenScript)balken.GetComponent(typeof(statisticBalkenScript))).SetBalken((float) mS_.stats_bilanz_ausgaben [ i ], (float) highest,380f,17f,"null",7);

			balken = CreateBalken ( 127 ) as GameObject;
			// The third bar always gets the fixed values 20 of 100. A zero result gets a 0 value
			// and an empty label.
			if (resWin != 0) ((statisticBalkenScript)balken.GetComponent(typeof(statisticBalkenScript))).SetBalken(20f,100f,380f,17f,"$ "+ mS_.GetMoney((long) resWin ),11);
			else ((statisticBalkenScript)balken.GetComponent(typeof(statisticBalkenScript))).SetBalken(0f,100f,380f,17f,"",11);

			yield return new WaitForSeconds( 0.01f );
			// The panel is checked after each pause, so closing it stops new bars from being
			// added.
			if(!(guiObjects[ 125 ].activeSelf)){
				break;
			}
			i++;
		}
		yield break;
	}
	IEnumerator CreateBalken_Statistics_Miete (){
		DestroyOldBalken( 113 );
		int highest =  mS_.Get_Stats_Miete_Highest (  );
		int i = 0;
		while(true){
			if (i >= mS_.stats_miete.Length) break;

			GameObject balken;
			balken = CreateBalken ( 113 ) as GameObject;
			((statisticBalkenScript)balken.GetComponent(typeof(statisticBalkenScript))).SetBalken((float) mS_.stats_miete[ i ] , (float) highest,380f,17f,"$",-1);

			// The stop condition checks guiObjects[112], while the bars go into container 113.
			yield return new WaitForSeconds( 0.01f );
			if(!(guiObjects[ 112 ].activeSelf)){
				break;
			}
			i++;
		}
		yield break;
	}
	IEnumerator CreateBalken_Statistics_Unterhaltungskosten (){
		DestroyOldBalken( 111 );
		int highest =  mS_.Get_Stats_Unterhaltungskosten_Highest (  );
		int i = 0;
		while(true){
			if (i >= mS_.stats_unterhaltungskosten.Length) break;

			GameObject balken;
			balken = CreateBalken ( 111 ) as GameObject;
			((statisticBalkenScript)balken.GetComponent(typeof(statisticBalkenScript))).SetBalken((float) mS_.stats_unterhaltungskosten[ i ] , (float) highest,380f,17f,"$",-1);

			yield return new WaitForSeconds( 0.01f );
			if(!(guiObjects[ 110 ].activeSelf)){
				break;
			}
			i++;
		}
		yield break;
	}
	/// <summary>
	/// The hour and day visitor charts both clear and fill container 107, so each one replaces the
	/// other's bars.
	/// </summary>
	IEnumerator CreateBalken_Statistics_Besucher_Stunde (){
		DestroyOldBalken( 107 );
		int highest =  mS_.Get_Stats_Besucher_Stunde_Highest (  );
		int i = 0;
		while(true){
			if (i >= mS_.stats_besucher_stunde.Length) break;

			GameObject balken;
			balken = CreateBalken ( 107 ) as GameObject;
			((statisticBalkenScript)balken.GetComponent(typeof(statisticBalkenScript))).SetBalken((float) mS_.stats_besucher_stunde[ i ] , (float) highest,380f,23f,"",-1);

			yield return new WaitForSeconds( 0.01f );
			if(!(guiObjects[ 108 ].activeSelf)){
				break;
			}
			i++;
		}
		yield break;
	}
	IEnumerator CreateBalken_Statistics_Besucher_Tage (){
		DestroyOldBalken( 107 );
		int highest =  mS_.Get_Stats_Besucher_Tage_Highest (  );
		int i = 0;
		while(true){
			if (i >= mS_.stats_besucher_tage.Length) break;

			GameObject balken;
			balken = CreateBalken ( 107 ) as GameObject;
			((statisticBalkenScript)balken.GetComponent(typeof(statisticBalkenScript))).SetBalken((float) mS_.stats_besucher_tage[ i ] , (float) highest,380f,17f,"",-1);

			yield return new WaitForSeconds( 0.01f );
			if(!(guiObjects[ 109 ].activeSelf)){
				break;
			}
			i++;
		}
		yield break;
	}
	IEnumerator CreateBalken_Statistics_Zufriedenheit_Stunde (){
		DestroyOldBalken( 129 );
		int highest =  mS_.Get_Stats_Zufriedenheit_Stunde_Highest (  );
		int i = 0;
		while(true){
			if (i >= mS_.stats_zufriedenheit_stunde.Length) break;

			GameObject balken;
			balken = CreateBalken ( 129 ) as GameObject;
			((statisticBalkenScript)balken.GetComponent(typeof(statisticBalkenScript))).SetBalken((float) mS_.stats_zufriedenheit_stunde[ i ] , (float) highest,380f,23f,"★",-1);

			yield return new WaitForSeconds( 0.01f );
			if(!(guiObjects[ 130 ].activeSelf)){
				break;
			}
			i++;
		}
		yield break;
	}
	IEnumerator CreateBalken_Statistics_Zufriedenheit_Tage (){
		DestroyOldBalken( 129 );
		int highest =  mS_.Get_Stats_Zufriedenheit_Tage_Highest (  );
		int i = 0;
		while(true){
			if (i >= mS_.stats_zufriedenheit_tage.Length) break;

			GameObject balken;
			balken = CreateBalken ( 129 ) as GameObject;
			((statisticBalkenScript)balken.GetComponent(typeof(statisticBalkenScript))).SetBalken((float) mS_.stats_zufriedenheit_tage[ i ] , (float) highest,380f,17f,"★",-1);

			yield return new WaitForSeconds( 0.01f );
			if(!(guiObjects[ 131 ].activeSelf)){
				break;
			}
			i++;
		}
		yield break;
	}
	IEnumerator CreateBalken_Statistics_Attraktion_Stunde (){
		DestroyOldBalken( 115 );
		int highest =  mS_.Get_Stats_Attraktion_Stunde_Highest (  );
		int i = 0;
		while(true){
			if (i >= mS_.stats_attraktion_stunde.Length) break;

			GameObject balken;
			balken = CreateBalken ( 115 ) as GameObject;
			((statisticBalkenScript)balken.GetComponent(typeof(statisticBalkenScript))).SetBalken((float) mS_.stats_attraktion_stunde[ i ] , (float) highest,380f,23f,"$",-1);

			yield return new WaitForSeconds( 0.01f );
			if(!(guiObjects[ 116 ].activeSelf)){
				break;
			}
			i++;
		}
		yield break;
	}
	IEnumerator CreateBalken_Statistics_Attraktion_Tage (){
		DestroyOldBalken( 115 );
		int highest =  mS_.Get_Stats_Attraktion_Tage_Highest (  );
		int i = 0;
		while(true){
			if (i >= mS_.stats_attraktion_tage.Length) break;

			GameObject balken;
			balken = CreateBalken ( 115 ) as GameObject;
			((statisticBalkenScript)balken.GetComponent(typeof(statisticBalkenScript))).SetBalken((float) mS_.stats_attraktion_tage[ i ] , (float) highest,380f,17f,"$",-1);

			yield return new WaitForSeconds( 0.01f );
			if(!(guiObjects[ 117 ].activeSelf)){
				break;
			}
			i++;
		}
		yield break;
	}
	/// <summary>
	/// Places object type 1 along row 10 for x from 41 to 279, one per frame. It then scans rows 10
	/// to 109 at every third column and fills each empty cell (mapID -1) with type 3, or with type
	/// 7 on lobby floors.
	/// </summary>
	IEnumerator BuildAllFloors (){
		int x = 0;
		int y = 0;
		for( x = 41; x < 280; x++ ){
			mapScript_.CreateObject( 1, x, 10, true );
			yield return null;
		}
		for( y = 10; y < 110; y++ ){
			// Stepping by 3 from 41 visits 41, 44, … 278, which is 80 columns per row.
			for( x = 41; x < 280; x += 3 ){
				if( mapScript_.mapID[ x, y ] == -1 ){
					if( !IsLobbyEtage( y ) ) mapScript_.CreateObject( 3, x, y, true );
					else mapScript_.CreateObject( 7, x, y, true );
					// A frame is yielded only after something is built, so cells that are already
					// occupied cost no frames.
					yield return null;
				}
			}
		}
		yield break;
	}
	/// <summary>
	/// Checks the whole lift footprint from row min to max before building anything. The first cell
	/// where IsLeerOrSand is true aborts the build with error text 26 and goes back to the build
	/// menu.
	/// </summary>
	IEnumerator BuildLift ( int x, int min, int max, bool hindernis ){
		int y = 0;
		int i = 0;
		int j = 0;
		for( y = min; y <= max; y++ ){
			for( i = 0; i < selectedObjectScript_.mySize; i++ ){
				for( j = 0; j < selectedObjectScript_.myHeight; j++ ){
					// OutOfMap is tested first, so the array is never indexed outside the map.
					if( !mapScript_.OutOfMap( x + i, y + j ) && mapScript_.IsLeerOrSand( mapScript_.mapTyp[ x + i, y + j ] ) == true ){
						ButtonPick();
						EnableBuildMenu( 1 );
						StartCoroutine( ShowBuildErrorText( tS_.text[ 26 ] ) );
						yield break;
					}
				}
			}
		}
		guiObjects[ 477 ].SetActive(true);
		// The lift at (x, min+1) is removed before the new one is built, and a frame is yielded
		// after that.
		DemolishLift( x, min + 1 );
		yield return null;
		// With toggle 480 on, stair transport objects are demolished in the footprint from one row
		// below min up to max.
		if( ((Toggle)guiObjects[ 480 ].GetComponent( typeof( Toggle ) )).isOn == true ){
			for( y = min - 1; y <= max; y++ ){
				for( i = 0; i < selectedObjectScript_.mySize; i++ ){
					for( j = 0; j < selectedObjectScript_.myHeight; j++ ){
						// The LEER check comes before the script lookup, so only occupied cells
						// are dereferenced.
						if( !mapScript_.OutOfMap( x + i, y + j ) && mapScript_.mapTypTransport[ x + i, y + j ] != LEER && mapScript_.mapObjectTransportScript[ x + i, y + j ].isTreppe == true ){
							mapScript_.mapObjectTransportScript[ x + i, y + j ].Demolish();
						}
					}
				}
			}
		}
		// forceBuild stays true for the whole row loop and is reset afterwards. Each Build
		// coroutine starts right after mousePos is set to the current cell.
		forceBuild = true;
		for( y = min; y <= max; y++ ){
			mousePos.x = x;
			mousePos.y = y;
			StartCoroutine( Build() );
			// When hindernis is set, row min is always attempted, and the loop stops at the first
			// later row where buildFree is false.
			if( hindernis == true && y != min && !buildFree ) break;
			yield return null;
		}
		forceBuild = false;
		ButtonPick();
		EnableBuildMenu( 1 );
		guiObjects[ 45 ].SetActive(true);
		// The transport object at (x, min) becomes the selection shown in the lift menu.
		selected_Update_Panel_Lift = mapScript_.mapObjectTransportScript[ x, min ];
		InitLiftMenu( selected_Update_Panel_Lift, false );
		guiObjects[ 477 ].SetActive(false);
		mapScript_.updateAllRoomGFX = true;
		yield break;
	}
}
