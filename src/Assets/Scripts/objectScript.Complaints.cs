/*
 * Decides which complaints a rentable room has by reading per-cell grid maps at the room's
 * position, counts them into amountBeschwerden and stamps a satisfaction status over every cell of
 * the room's footprint in mapZufriedenheit, which ResetUnzufriedenheit clears again. Three
 * coroutines book income (sale, a fixed solar amount and customer payments) through mS_.AddMoney
 * at once, then, only when the room is visible, wait a random moment and spawn a flying-money
 * marker. The two string builders list the perks that change a room's rent or payment, scanning
 * the footprint cell by cell and its neighbours. GetZahlungsBonus repeats the hotel checks of
 * GetZahlungsString as numbers, and GetZahlung multiplies hotel payments by one plus that bonus.
 * Everything shares the footprint given by GetX, GetY, mySize and myHeight.
 */
using UnityEngine;
using System.Collections;

public partial class objectScript : MonoBehaviour
{
	
/// <summary>
/// Coroutine that rebuilds the complaint flags. It stops with nothing changed for non-rooms, when
/// mS_.mainMenuScript_ is missing, or for any type other than office, shop, apartment, parking or
/// hotel, so those rooms keep their previous flags and map values.
/// </summary>
public virtual IEnumerator CalcUnzufriedenheit(bool instant)
{
		if(isRoom == false)
		  {
		    yield break;
		  }

	   	if(!mS_.mainMenuScript_)
		{
		      yield break;
		}

		//Zufriedenheit nur bei bestimmten Raumtypen berechnen
		if(isOffice == false && isShop == false && isWohnung == false && isParking == false && isHotel == false)
		{
		      yield break;
		}

		//Räume nicht gleichzeitig berechnen
		if(!instant)
		{
		    // The random 0 to 2 second delay spreads many rooms started in the same frame over
		    // time. Afterwards the object may have been destroyed; Unity's overloaded bool check
		    // on this is then false and the coroutine ends before touching the maps.
		    yield return new WaitForSeconds(Random.Range(0, 2.0f));
		      if(!this)
		      {
		         yield break;
		      }
		}

		// x and y only serve as counters for the final footprint loop; myX and myY are the room's
		// grid origin, used for every map lookup below.
		int x = 0;
		int y = 0;
		int myX = GetX();
		int myY = GetY();

		//Beschwerden zurück setzen
		beschwerde_schmutz = false;
		beschwerde_sicherheit = false;
		beschwerde_wohnqualitaet = false;
		beschwerde_zuVielPersonenaufkommen = false;
		beschwerde_laerm = false;
		beschwerde_wc = false;
		beschwerde_medical = false;
		beschwerde_restaurant = false;
		beschwerde_waschsalon = false;
		beschwerde_lagerraum = false;
		beschwerde_serverraum = false;
		beschwerde_konferenzraum = false;
		beschwerde_bank = false;
		beschwerde_bunker = false;


	//Ordentliche Beschwerden definieren
		if(isShop == true)
		{
		    //Shop -> Zielpersonen einfinden

		    if(mS_.uhrzeit == 0)
		    {
			       // For shops the low-guest complaint is re-evaluated only when uhrzeit is 0 and
			       // otherwise carries over. The threshold is 2 plus schwierigkeit: with
			       // schwierigkeit 1, a day count of 2 or less (below 3) raises it.
			       beschwerde_wenigGaeste = false;
			       
			       if(mapScript_.mapPersonenaufkommenTag[myX, myY] < 2 + mS_.mainMenuScript_.schwierigkeit)
			       {
				     	   beschwerde_wenigGaeste = true;
				      }
		    }

		
		    //Beschwerde "Zu viel Schmutz"
		    if(mapScript_.mapSchmutz[myX, myY] > 0.5f)
		    {
		         // The dirt, security and quality tests are strict: a map value of exactly 0.5
		         // raises no complaint, 0.51 does.
		         beschwerde_schmutz = true;
		    }

		    //Beschwerde "Nicht genug Sicherheit"
		    if(mapScript_.mapSicherheit[myX, myY] > 0.5f)
		    {
		          beschwerde_sicherheit = true;
		    }
		    
		    //Beschwerde "Wohnqualität"
		    if(mapScript_.mapQuality[myX, myY] > 0.5f )
		    {
		          beschwerde_wohnqualitaet = true;
		    }

		   //Beschwerde "MietPreis"
		    if(mS_.GetTimeStundeInt() == 6 && mS_.uhrzeitTrigger[6] == false)
		    {
			    // The rent complaint is recomputed only at hour 6 while uhrzeitTrigger[6] is still
			    // false, and stays as set for the rest of the day. Only a GetMietPreis() result of
			    // exactly 2 raises it.
			    beschwerde_mietpreis = false;
			    
			    if(GetMietPreis() == 2)
			    {
				  beschwerde_mietpreis = true;
			    }
		    }
		    
		       // Service coverage is sampled at two cells only: the origin column and the column
		       // mySize to its right. With myX 10 and mySize 4 that is columns 10 and 14. The
		       // complaint is raised only when neither cell is covered.
		       if(mapScript_.mapEssen[myX, myY] == false && mapScript_.mapEssen[myX + mySize, myY] == false )
		      {
		          beschwerde_restaurant = true;
		      }

		      // Complaints about missing service rooms are gated by unlock entries; while the
		      // entry is false the complaint can never appear.
		      if(mS_.unlock[72] == true)
		      {
			      if(mapScript_.mapLager[myX, myY] == false && mapScript_.mapLager[myX + mySize, myY] == false )
			      {
				   beschwerde_lagerraum = true;
			      }
		      }

		       //Service Punkte
		       	if(mS_.unlock[29] == true)
			{
				// The service complaints also depend on rent level: WC and bank need
				// GetMietPreis() of at least 1, the laundry at least 2, so a room at rent 0 raises
				// none of them.
				if(GetMietPreis() >= 1)
				{
					if(mapScript_.mapWC[myX, myY] == false && mapScript_.mapWC[myX + mySize, myY] == false )
					{
						beschwerde_wc = true;
					}
				}
			}
		       
		       	if(mS_.unlock[56] == true)
			{
				if(GetMietPreis() >= 1)
				{
					if(mapScript_.mapBank[myX, myY] == false && mapScript_.mapBank[myX + mySize, myY] == false )
					{
						beschwerde_bank = true;
					}
				}
			}
		       
		       	if(mS_.unlock[13] == true)
			{
				if(GetMietPreis() >= 2)
				{
					if(mapScript_.mapWaschsalon[myX, myY] == false && mapScript_.mapWaschsalon[myX + mySize, myY] == false )
					{
						beschwerde_waschsalon = true;
					}
				}
			}
		}
		
		// Office rules differ from shops: the low-guest flag is cleared on every run, and crowding
		// and noise replace the guest and storage checks.
		if(isOffice == true)
		{
		       
		       //Wenig Gäste
		       beschwerde_wenigGaeste = false;
		       
	     // Crowding is raised only when uhrzeit is 0 and the day count exceeds 15 minus
	     // schwierigkeit; with schwierigkeit 2 that means more than 13. Because the flag is
	     // cleared above, it is false on every run at any other time.
	     if(mapScript_.mapPersonenaufkommenTag[myX, myY] > 15 - mS_.mainMenuScript_.schwierigkeit && mS_.uhrzeit == 0)
	     {
		   beschwerde_zuVielPersonenaufkommen = true;
	     }
		       
		       //Laerm
		     if(mapScript_.mapLaerm[(int)(myX + mySize * 0.5f), myY] > 0.61f)
		     {
			 // Office noise is sampled at the middle column and compared with 0.61 rather than
			 // 0.5. With myX 10 and mySize 5 the column is (int)12.5 = 12.
			 beschwerde_laerm = true;
		     }

		       //Beschwerde "Zu viel Schmutz"
		    if(mapScript_.mapSchmutz[myX, myY] > 0.5f)
		    {
		          beschwerde_schmutz = true;
		    }
		   
		    //Beschwerde "Nicht genug Sicherheit"
		    if(mapScript_.mapSicherheit[myX, myY] > 0.5f)
		    {
		          beschwerde_sicherheit = true;
		    }
		    
		    //Beschwerde "Wohnqualität"
		    if(mapScript_.mapQuality[myX, myY] > 0.5f)
		    {
		          beschwerde_wohnqualitaet = true;
		    }
		    
		   //Beschwerde "MietPreis"
		    if(mS_.GetTimeStundeInt() == 6 && mS_.uhrzeitTrigger[6] == false)
		    {
			    beschwerde_mietpreis = false;
			    
			    if(GetMietPreis() == 2)
			    {
				  beschwerde_mietpreis = true;
			    }
		    }
		    
		      if(mapScript_.mapEssen[myX, myY] == false && mapScript_.mapEssen[myX + mySize, myY] == false )
		      {
		          beschwerde_restaurant = true;
		      }
		      
		      // Offices check for a server room instead of the storage room; it is gated by its
		      // unlock entry but not by rent level.
		      if(mS_.unlock[73] == true)
		      {
			      if(mapScript_.mapServer[myX, myY] == false && mapScript_.mapServer[myX + mySize, myY] == false )
			      {
				   beschwerde_serverraum = true;
			      }
		      }

		           	if(mS_.unlock[29] == true)
			{
				if(GetMietPreis() >= 1 )
				{
					if(mapScript_.mapWC[myX, myY] == false && mapScript_.mapWC[myX + mySize, myY] == false )
					{
						beschwerde_wc = true;
					}
				}
			}

		       	if(mS_.unlock[59] == true)
			{
				if(GetMietPreis() >= 1 )
				{
					if(mapScript_.mapKonferenzraum[myX, myY] == false && mapScript_.mapKonferenzraum[myX + mySize, myY] == false )
					{
						 beschwerde_konferenzraum = true;
					}
				}
			}

		       
		       	if(mS_.unlock[13] == true)
			{
				if(GetMietPreis() >= 2)
				{
					if(mapScript_.mapWaschsalon[myX, myY] == false && mapScript_.mapWaschsalon[myX + mySize, myY] == false )
					{
						beschwerde_waschsalon = true;
					}
				}
			}
		}
		
		// Apartments use the same crowding rule as offices but test noise at the origin cell with
		// the usual 0.5 threshold.
		if(isWohnung == true)
		{
		       
		      //Wenig Gäste
		       beschwerde_wenigGaeste = false;
		       
	    if(mapScript_.mapPersonenaufkommenTag[myX, myY] > 15 - mS_.mainMenuScript_.schwierigkeit && mS_.uhrzeit == 0)
	    {
		  beschwerde_zuVielPersonenaufkommen = true;
		 }

		       //Laerm
		     if(mapScript_.mapLaerm[myX, myY] > 0.5f)
		     {
			 beschwerde_laerm = true;
		     }
		       
		       //Beschwerde "Zu viel Schmutz"
		    if(mapScript_.mapSchmutz[myX, myY] > 0.5f)
		    {
		          beschwerde_schmutz = true;
		    }
		   
		   //Beschwerde "Nicht genug Sicherheit"
		    if(mapScript_.mapSicherheit[myX, myY] > 0.5f)
		    {
		          beschwerde_sicherheit = true;
		    }
		    
		   //Beschwerde "Wohnqualität"
		    if(mapScript_.mapQuality[myX, myY] > 0.5f )
		    {
		          beschwerde_wohnqualitaet = true;
		    }
		    
		   //Beschwerde "MietPreis"
		    if(mS_.GetTimeStundeInt() == 6 && mS_.uhrzeitTrigger[6] == false)
		    {
			    beschwerde_mietpreis = false;
			    
			    if(GetMietPreis() == 2)
			    {
				  beschwerde_mietpreis = true;
			    }
		    }
		    
		      if(mapScript_.mapEssen[myX, myY] == false && mapScript_.mapEssen[myX + mySize, myY] == false )
		      {
		          beschwerde_restaurant = true;
		      }

		      if(mS_.unlock[32] == true)
		      {
			      // The medical complaint needs only its unlock entry, unlike the bunker and
			      // laundry complaints below, which also require a minimum rent level.
			      if(mapScript_.mapMedic[myX, myY] == false && mapScript_.mapMedic[myX + mySize, myY] == false )
			      {
				   beschwerde_medical = true;
			      }
		      }
		       
		       
		       	if(mS_.unlock[55] == true)
			{
				if(GetMietPreis() >= 1 )
				{
					if(mapScript_.mapBunker[myX, myY] == false && mapScript_.mapBunker[myX + mySize, myY] == false )
					{
						beschwerde_bunker = true;
					}
				}
			}
		       
		       	if(mS_.unlock[13] == true)
			{
				if(GetMietPreis() >= 2)
				{
					if(mapScript_.mapWaschsalon[myX, myY] == false && mapScript_.mapWaschsalon[myX + mySize, myY] == false )
					{
						beschwerde_waschsalon = true;
					}
				}
			}
		}
		
		
		// Hotels test noise, dirt, security, quality, rent, WC and laundry; they have no
		// restaurant or crowding check.
		if(isHotel == true)
		{
		       
		       //Wenig Gäste
		       beschwerde_wenigGaeste = false;

		       //Laerm
		     if(mapScript_.mapLaerm[myX, myY] > 0.5f)
		     {
			 beschwerde_laerm = true;
		     }
		       
		       //Beschwerde "Zu viel Schmutz"
		    if(mapScript_.mapSchmutz[myX, myY] > 0.5f)
		    {
		          beschwerde_schmutz = true;
		    }
		   
		   //Beschwerde "Nicht genug Sicherheit"
		    if(mapScript_.mapSicherheit[myX, myY] > 0.5f)
		    {
		          beschwerde_sicherheit = true;
		    }
		    
		   //Beschwerde "Wohnqualität"
		    if(mapScript_.mapQuality[myX, myY] > 0.5f)
		    {
		          beschwerde_wohnqualitaet = true;
		    }
		    
		   //Beschwerde "MietPreis"
		    if(mS_.GetTimeStundeInt() == 6 && mS_.uhrzeitTrigger[6] == false)
		    {
			    beschwerde_mietpreis = false;
			    
			    if(GetMietPreis() == 2)
			    {
				  beschwerde_mietpreis = true;
			    }
		    }
		    
		       
		       	if(mS_.unlock[29] == true)
			{
				if(GetMietPreis() >= 1)
				{
					if(mapScript_.mapWC[myX, myY] == false && mapScript_.mapWC[myX + mySize, myY] == false )
					{
						beschwerde_wc = true;
					}
				}
			}

		       
		       	if(mS_.unlock[13] == true)
			{
				if(GetMietPreis() >= 2)
				{
					if(mapScript_.mapWaschsalon[myX, myY] == false && mapScript_.mapWaschsalon[myX + mySize, myY] == false )
					{
						beschwerde_waschsalon = true;
					}
				}
			}
		}
		
		
		// Parking raises only the security and rent complaints; the other flags stay false from
		// the reset above, apart from beschwerde_mietpreis, which can carry over.
		if(isParking == true)
		{
		       
		       //Wenig Gäste
		       beschwerde_wenigGaeste = false;
		       
		    //Beschwerde "Nicht genug Sicherheit"
		    if(mapScript_.mapSicherheit[myX, myY] > 0.5f)
		    {
		          beschwerde_sicherheit = true;
		    }
		   
		   //Beschwerde "MietPreis"
		    if(mS_.GetTimeStundeInt() == 6 && mS_.uhrzeitTrigger[6] == false)
		    {
			    beschwerde_mietpreis = false;
			    
			    if(GetMietPreis() == 2)
			    {
				  beschwerde_mietpreis = true;
			    }
		    }
		}

		       // Counts the true flags, so the result ranges from 0 to 16. beschwerde_wenigGaeste
		       // and beschwerde_mietpreis count even when their value was carried over from an
		       // earlier run.
		       amountBeschwerden = 0;
		      if(beschwerde_schmutz == true)
		      {
		        amountBeschwerden += 1;
		      }
		      
		      if(beschwerde_sicherheit == true)
		      {
		        amountBeschwerden += 1;
		      }
		      
		     if(beschwerde_wohnqualitaet == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_wenigGaeste == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_zuVielPersonenaufkommen == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_laerm == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_mietpreis == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_wc == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_medical == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_restaurant == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_waschsalon == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_lagerraum == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_serverraum == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_konferenzraum == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_bank == true)
		     {
		        amountBeschwerden += 1;
		      }
		     
		     if(beschwerde_bunker == true)
		     {
		        amountBeschwerden += 1;
		      }
		     

	       // Writes GetUnzufriedenheitStatus() to every cell from myX to myX+mySize-1 and from myY
	       // to myY+myHeight-1, calling it once per cell. A 4 by 2 room writes 8 cells.
	       x = 0;
		while(x < mySize)
		{
		     y = 0;
		     while(y < myHeight)
		     {
		      	  mapScript_.mapZufriedenheit[myX + x, myY + y] = GetUnzufriedenheitStatus();
		      	  y += 1;
		     }
		     x += 1;
		}
}

/// <summary>
/// Zeroes exactly the rectangle that CalcUnzufriedenheit fills, so both must use the same origin
/// and size for no cells to be left stale.
/// </summary>
public virtual void ResetUnzufriedenheit()
{
	int x = 0;
	int y = 0;
	int myX = GetX();
	int myY = GetY();
		   
	x = 0;
	while(x < mySize)
	{
	     y = 0;
	     while(y < myHeight)
	     {
	      	  mapScript_.mapZufriedenheit[myX + x, myY + y] = 0;
	      	  y += 1;
	     }
	     x += 1;
	}
}

/// <summary>
/// Returns the count stored by the last completed CalcUnzufriedenheit run; it does not recompute
/// anything.
/// </summary>
public virtual int GetAmountBeschwerden()
{
  return amountBeschwerden;
}


/// <summary>
/// Books the sale amount with category 3. A zero or negative verkauf or a missing menuScript_ books
/// nothing.
/// </summary>
public virtual IEnumerator GetVerkauf()
{
      if(verkauf <= 0)
      {
           yield break;
      }

      if(!menuScript_)
      {
           yield break;
      }
      
       //Geld bekommen
       mS_.AddMoney(verkauf, 3);
      
      // The money is already booked at this point, so rooms that are not visible still earn;
      // visibility only decides whether a marker is shown.
      if(IsVisible() == false)
      {
           yield break;
      }
      
      // The random delay of up to one second staggers the markers; the destroyed-object check
      // afterwards is needed because the room can be removed while waiting.
      yield return new WaitForSeconds(Random.Range(0, 1.0f));
      if(!this)
      {
         yield break;
      }
      
      // The marker is placed at the horizontal centre of the footprint: myX 10 with mySize 4 gives
      // 12.
      float myX = GetX() + mySize * 0.5f;
      float myY = GetY();
      
      //Geld pfeil
      menuScript_.CreateFlyingMoney(verkauf, myX, myY, Color.green, 1);
}

/// <summary>
/// Books a fixed 50 with category 3, the same category as GetVerkauf. There is no amount or
/// menuScript_ check before booking.
/// </summary>
public virtual IEnumerator GetSolarMoney()
{
   int _solarMoney = 50;
   
  //Geld bekommen
    mS_.AddMoney(_solarMoney, 3);
      
      if(IsVisible() == false)
      {
           yield break;
      }
      
      yield return new WaitForSeconds(Random.Range(0, 1.0f));
      if(!this)
      {
         yield break;
      }
      
      float myX = GetX() + mySize * 0.5f;
      float myY = GetY();
      
      //Geld pfeil
      menuScript_.CreateFlyingMoney(_solarMoney, myX, myY, Color.green, 1);
}

/// <summary>
/// Coroutine run per customer visit. The room's own kunden counter rises before the payment check,
/// so visits with zahlung of 0 or less are still counted here.
/// </summary>
public virtual IEnumerator GetZahlung()
{
      if(isRoom == false)
      {
          yield break;
      }

      //Kundenzähler +1
      kunden += 1;
       
    if(zahlung <= 0)
    {
            yield break;
    }

      if(!menuScript_)
      {
           yield break;
      }
    
      // Hotels are scaled by one plus GetZahlungsBonus before rounding. zahlung 100 with reception
      // and balcony and no global bonus gives 100 × 1.55 = 155.
      float modduhwallah = zahlung;
      
      //Hotel verdient Bonus (Perks + Raumlage)
      if(isHotel == true)
      {
      		modduhwallah *= 1 + GetZahlungsBonus();
      }
      
      //Runden
      int zahlung_local = Mathf.RoundToInt(modduhwallah);
      
       //mainScript Attraktionszahlen speichern
       mS_.stats_attraktion_stunde_buffer += zahlung_local;
       
       // The four type checks are independent ifs; each one that matches books the rounded amount
       // again, with its own category 1 to 4, and records turnover.
       if(isHotel == true)
       {
		mS_.AddMoney(zahlung_local, 1);
            	auftragsS_.AuftragUmsatz(zahlung_local);
            	mS_.tagesUmsatzHotel += zahlung_local;
      }

       if(isRestaurant == true)
       {
       		 auftragsS_.AuftragRestaurant();
		mS_.AddMoney(zahlung_local, 2);
            	auftragsS_.AuftragUmsatz(zahlung_local);
      }

       if(IsService() == true)
       {
		mS_.AddMoney(zahlung_local, 3);
            	auftragsS_.AuftragUmsatz(zahlung_local);
      }

       if(IsAttraktion() == true)
       {
       		auftragsS_.AuftragAttraktion();
		mS_.AddMoney(zahlung_local, 4);
            	auftragsS_.AuftragUmsatz(zahlung_local);
      }
       
       // The global customer count and the room's umsatz grow only for paid visits, unlike the
       // room's kunden counter above.
       mS_.kunden += 1;

       //Statistik
       umsatz += zahlung_local;
      
      
      // From here on only the visual marker depends on visibility and on the object surviving the
      // delay.
      if(IsVisible() == false)
      {
           yield break;
      }
      
      //Warte Zeit bis Kunde seine Miete bezahlt
      yield return new WaitForSeconds(Random.Range(0, 1.0f));
      if(!this)
      {
         yield break;
      }
      
      float myX = GetX() + mySize * 0.5f;
      float myY = GetY();
      
      //Geld pfeil
      menuScript_.CreateFlyingMoney(zahlung_local, myX, myY, Color.green, 1);
   	
}

/// <summary>
/// Builds the hotel perk text. Non-hotels get an empty string, and a missing mS_.tS_ gives null, so
/// callers must handle both. The lines match the values GetZahlungsBonus adds.
/// </summary>
public virtual string GetZahlungsString()
{
       if(isHotel == false)
       {
	      return string.Empty;
       }
       
       if(!mS_.tS_)
       {
	      return null;
       }

       //Perks für die Roomtypenseite +-
       string _text = string.Empty;       
       bool rezption = false;
       bool balkon = false;
       
       int x = GetX();
       int y = GetY();
       float z = 0;
       
       for(int i = x; i < x + mySize; i += 1)
       {
           for(int a = y; a < y + myHeight; a += 1)
           {
	       if(mapScript_.mapRezeption[i, a] == true)
	       {
	            rezption = true;
	       }

	       // A balcony counts when it is directly left or right of any footprint cell. Inner
	       // cells' neighbours lie inside the room, so in practice the edge columns decide.
	       if(mapScript_.mapTyp[i - 1, a] == menuScript.BALKON || mapScript_.mapTyp[i + 1, a] == menuScript.BALKON)
	       {
		     balkon = true;
	       }
	   }
       }
       
       if(rezption == true)
       {
	      _text += "★ " + mS_.tS_.rooms[112] + " ★\n" + mS_.tS_.text[509] + "\n" + "—————————————————————\n";
       }
       
       if(balkon == true)
       {
	      _text += "▪ " + mS_.tS_.rooms[128] + ": " + "+50%" + "\n";
       }

       // Shows the global hotel bonus as a percentage rounded to two places: 0.125 is shown as
       // 12.5%.
       if(mS_.globalBonus_Hotel_Miete > 0)
       {
	        _text += mS_.tS_.text[563] + " " + mS_.Round(mS_.globalBonus_Hotel_Miete * 100, 2) + "%" + "\n";
       }

       return _text;
}

/// <summary>
/// Builds the rent perk text for offices, shops and apartments; other types get an empty string.
/// Each perk is appended at most once because its bool is set when it is first added.
/// </summary>
public virtual string GetMietString()
{
       string _text = string.Empty;

       if(isOffice == false && isShop == false && isWohnung == false)
       {
	      return string.Empty;
       }
       
       bool server = false;
       bool konferenzraum = false;
       bool waschsalon = false;
       bool wc = false;
       bool grosseZentrale = false;
       bool aussicht = false;

       bool lager = false;
       bool bank = false;
       
       bool medic = false;
       bool bunker = false;
       
	int x = GetX();
        	int y = GetY();
        	float z = 0;
        
        	for(int i = x; i < x + mySize; i += 1)
       	{
           	  for(int a = y; a < y + myHeight; a += 1)
           	  {
			    if(isOffice == true)
			    {
			        if(mapScript_.mapServer[i, a] == true && server == false)
			        {
			            server = true;
			            _text += "▪ " + mS_.tS_.rooms[73] + ": " + "+3%" + "\n";
			         }

				    if(mapScript_.mapKonferenzraum[i, a] == true && konferenzraum == false)
				    {
					 konferenzraum = true;
					_text += "▪ " + mS_.tS_.rooms[59] + ": " + "+5%" + "\n";
			         }
			    
			        if(mapScript_.mapWaschsalon[i, a] == true && waschsalon == false)
			        {
			            waschsalon = true;
			            _text += "▪ " + mS_.tS_.rooms[13] + ": " + "+2%" + "\n";
			         }
			         
			        if(mapScript_.mapWC[i, a] == true && wc == false)
			        {
			            wc = true;
			            _text += "▪ " + mS_.tS_.rooms[29] + ": " + "+1%" + "\n";
			         }

				    // For offices and shops, a footprint row index below 10 adds the -15% line
				    // once; the same aussicht flag is used for the balcony line of apartments.
				    if(a < 10 && aussicht == false)
				    {
				             aussicht = true;
				            _text += "▪ " + mS_.tS_.text[488] + ": " + "-15%" + "\n";
				    }

					// The lobby perk is granted when any footprint cell has a LOBBY, LOBBYEXT or
					// SKYLOBBY cell directly above, below, left or right; after the first match no
					// further cells are tested.
					if(grosseZentrale == false)
					{
						//Zentrale
						if(mapScript_.mapTyp[i, a + 1] == menuScript.LOBBY || mapScript_.mapTyp[i, a + 1] == menuScript.LOBBYEXT || mapScript_.mapTyp[i, a + 1] == menuScript.SKYLOBBY || mapScript_.mapTyp[i, a - 1] == menuScript.LOBBY || mapScript_.mapTyp[i, a - 1] == menuScript.LOBBYEXT || mapScript_.mapTyp[i, a - 1] == menuScript.SKYLOBBY || mapScript_.mapTyp[i + 1, a] == menuScript.LOBBY || mapScript_.mapTyp[i + 1, a] == menuScript.LOBBYEXT || mapScript_.mapTyp[i + 1, a] == menuScript.SKYLOBBY || mapScript_.mapTyp[i - 1, a] == menuScript.LOBBY || mapScript_.mapTyp[i - 1, a] == menuScript.LOBBYEXT || mapScript_.mapTyp[i - 1, a] == menuScript.SKYLOBBY)
						{
							 grosseZentrale = true;
							_text += "▪ " + mS_.tS_.rooms[1] + ": " + "+10%" + "\n";
						}
					}
			    }
			    
			    
			    if(isShop == true)
			    {
			        if(mapScript_.mapLager[i, a] == true && lager == false)
			        {
			            lager = true;
			            _text += "▪ " + mS_.tS_.rooms[72] + ": " + "+3%" + "\n";
			         }

				    if(mapScript_.mapBank[i, a] == true && bank == false)
				    {
					 bank = true;
					_text += "▪ " + mS_.tS_.rooms[56] + ": " + "+5%" + "\n";
			         }
			    
			        if(mapScript_.mapWaschsalon[i, a] == true && waschsalon == false)
			        {
			            waschsalon = true;
			            _text += "▪ " + mS_.tS_.rooms[13] + ": " + "+2%" + "\n";
			         }
			         
			        if(mapScript_.mapWC[i, a] == true && wc == false)
			        {
			            wc = true;
			            _text += "▪ " + mS_.tS_.rooms[29] + ": " + "+1%" + "\n";
			         }

				    if(a < 10 && aussicht == false)
				    {
				            aussicht = true;
				            _text += "▪ " + mS_.tS_.text[488] + ": " + "-15%" + "\n";
				    }

					if(grosseZentrale == false)
					{
						//Zentrale
						if(mapScript_.mapTyp[i, a + 1] == menuScript.LOBBY || mapScript_.mapTyp[i, a + 1] == menuScript.LOBBYEXT || mapScript_.mapTyp[i, a + 1] == menuScript.SKYLOBBY || mapScript_.mapTyp[i, a - 1] == menuScript.LOBBY || mapScript_.mapTyp[i, a - 1] == menuScript.LOBBYEXT || mapScript_.mapTyp[i, a - 1] == menuScript.SKYLOBBY || mapScript_.mapTyp[i + 1, a] == menuScript.LOBBY || mapScript_.mapTyp[i + 1, a] == menuScript.LOBBYEXT || mapScript_.mapTyp[i + 1, a] == menuScript.SKYLOBBY || mapScript_.mapTyp[i - 1, a] == menuScript.LOBBY || mapScript_.mapTyp[i - 1, a] == menuScript.LOBBYEXT || mapScript_.mapTyp[i - 1, a] == menuScript.SKYLOBBY)
						{
							 grosseZentrale = true;
							_text += "▪ " + mS_.tS_.rooms[1] + ": " + "+10%" + "\n";
						}
					}
			    }    
			    
			    if(isWohnung == true)
			    {
			        if(mapScript_.mapMedic[i, a] == true && medic == false)
			        {
			            medic = true;
			            _text += "▪ " + mS_.tS_.rooms[32] + ": " + "+3%" + "\n";
			         }
			    
			        if(mapScript_.mapBunker[i, a] == true && bunker == false)
			        {
			            bunker = true;
			            _text += "▪ " + mS_.tS_.rooms[55] + ": " + "+5%" + "\n";
			         }

			        if(mapScript_.mapWaschsalon[i, a] == true && waschsalon == false)
			        {
			            waschsalon = true;
			            _text += "▪ " + mS_.tS_.rooms[13] + ": " + "+2%" + "\n";
			         }

					if(grosseZentrale == false)
					{
						//Zentrale
						if(mapScript_.mapTyp[i, a + 1] == menuScript.LOBBY || mapScript_.mapTyp[i, a + 1] == menuScript.LOBBYEXT || mapScript_.mapTyp[i, a + 1] == menuScript.SKYLOBBY || mapScript_.mapTyp[i, a - 1] == menuScript.LOBBY || mapScript_.mapTyp[i, a - 1] == menuScript.LOBBYEXT || mapScript_.mapTyp[i, a - 1] == menuScript.SKYLOBBY || mapScript_.mapTyp[i + 1, a] == menuScript.LOBBY || mapScript_.mapTyp[i + 1, a] == menuScript.LOBBYEXT || mapScript_.mapTyp[i + 1, a] == menuScript.SKYLOBBY || mapScript_.mapTyp[i - 1, a] == menuScript.LOBBY || mapScript_.mapTyp[i - 1, a] == menuScript.LOBBYEXT || mapScript_.mapTyp[i - 1, a] == menuScript.SKYLOBBY)
						{
							 grosseZentrale = true;
							_text += "▪ " + mS_.tS_.rooms[1] + ": " + "+10%" + "\n";
						}
					}

					// For apartments, a balcony beside any footprint cell adds +50% once,
					// mirroring the hotel balcony check.
					if(aussicht == false)
					{
						if(mapScript_.mapTyp[i - 1, a] == menuScript.BALKON || mapScript_.mapTyp[i + 1, a] == menuScript.BALKON)
						{
							 aussicht = true;
							_text += "▪ " + mS_.tS_.rooms[128] + ": " + "+50%" + "\n";
						}
					}


			    }
			    
			    

		      }
	  }
	  
	  // The tenant bonus is 0.1 per day of tenancy, capped at 10: 37 days show +3.7%, 150 days
	  // show +10%. It appears only while a tenant script is attached.
	  if(tageMieter > 0 && myMieterScript_)
	  {
		  float _miniBonusKunde = tageMieter;
		  _miniBonusKunde *= 0.1f;

		  if(_miniBonusKunde > 10)
		  {
		  	_miniBonusKunde = 10;
		  }
		  
		  	_text += "▪ " + mS_.tS_.text[489] + ": " + "+" + _miniBonusKunde.ToString() + "%" + "\n";
	  }

	   // Each type shows only its own global rent bonus, and only when it is above zero.
	   if(isOffice == true && mS_.globalBonus_Office_Miete > 0)
	   {
	        _text += mS_.tS_.text[563] + " " + mS_.Round(mS_.globalBonus_Office_Miete * 100, 2) + "%" + "\n";
	   }

	    if(isShop == true && mS_.globalBonus_Shop_Miete > 0)
	   {
	        _text += mS_.tS_.text[563] + " " + mS_.Round(mS_.globalBonus_Shop_Miete * 100, 2) + "%" + "\n";
	   }

	    if(isWohnung == true && mS_.globalBonus_Wohnung_Miete > 0)
	   {
	        _text += mS_.tS_.text[563] + " " + mS_.Round(mS_.globalBonus_Wohnung_Miete * 100, 2) + "%" + "\n";
	   }
	   
	   return _text;
}

/// <summary>
/// Hotel payment bonus as a fraction: the global hotel bonus, plus 0.05 if any footprint cell has
/// reception coverage, plus 0.5 if a balcony adjoins. With a global bonus of 0.1 and both perks the
/// result is 0.65, so GetZahlung multiplies by 1.65. Non-hotels return 0.
/// </summary>
public virtual float GetZahlungsBonus()
{
	 if(isHotel == false)
	 {
		 return 0;
	 }
	  
	   float _zahlungsBonus = 0;
	   int x = GetX();
	   int y = GetY();
	   bool rezption = false;
	   bool balkon = false;
		
	  _zahlungsBonus += mS_.globalBonus_Hotel_Miete;
	    
	    for(int i = x; i < x + mySize; i += 1)
		{
	         for(int a = y; a < y + myHeight; a += 1)
	         {
		       if(mapScript_.mapRezeption[i, a] == true)
		       {
		           rezption = true;
		      }

		       if(mapScript_.mapTyp[i - 1, a] == menuScript.BALKON || mapScript_.mapTyp[i + 1, a] == menuScript.BALKON)
		       {
		             balkon = true;
		       }
		   }
	       }
	       
	       if(rezption == true)
	       {
		      _zahlungsBonus += 0.05f;
	       }

		if(balkon == true)
		{
			 _zahlungsBonus += 0.5f;
		}
		
		return _zahlungsBonus;
}
}
