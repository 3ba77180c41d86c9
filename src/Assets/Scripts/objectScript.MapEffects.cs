using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class objectScript : MonoBehaviour
{

    public virtual float GetMietBonus()
	{
		// miet bonus je nach umgebung - je besser desto mehr bonus
		if(isOffice || isShop || isWohnung) // bloß zimmer in denen mieter einziehen können bzw. für die der wert gebraucht wird
		{
            bool checkServer = false;
            bool checkKonf = false;
            bool checkWaschsalon = false;
            bool checkKlo = false;
            bool checkLobby = false;
            bool checkMedic = false;
			bool checkBalkon = false;
			
			int xx = GetX();
			int yy = GetY();
            float rBonus = 0;

            // check ob zimmer EINEN tile auf server, konferenzraum, waschsalon oder klo hat
            for (int x = xx; x < xx + mySize; x++)
            {
                for (int y = yy; y < yy + myHeight; y++)
                {
                    // Büro
                    if (isOffice)
                    {
                        if (mapScript_.mapServer[x, y])
                            checkServer = true;
                        if (mapScript_.mapKonferenzraum[x, y])
                            checkKonf = true;
                        if (mapScript_.mapWaschsalon[x, y])
                            checkWaschsalon = true;
                        if (mapScript_.mapWC[x, y])
                            checkKlo = true;
                        if (mapScript_.mapTyp[x, y + 1] == menuScript.LOBBY || mapScript_.mapTyp[x, y + 1] == menuScript.LOBBYEXT || mapScript_.mapTyp[x, y + 1] == menuScript.SKYLOBBY)
                            checkLobby = true;
                        if (mapScript_.mapTyp[x, y - 1] == menuScript.LOBBY || mapScript_.mapTyp[x, y - 1] == menuScript.LOBBYEXT || mapScript_.mapTyp[x, y - 1] == menuScript.SKYLOBBY)
                            checkLobby = true;
                        if (mapScript_.mapTyp[x + 1, y] == menuScript.LOBBY || mapScript_.mapTyp[x + 1, y] == menuScript.LOBBYEXT || mapScript_.mapTyp[x + 1, y] == menuScript.SKYLOBBY)
                            checkLobby = true;
                        if (mapScript_.mapTyp[x - 1, y] == menuScript.LOBBY || mapScript_.mapTyp[x - 1, y] == menuScript.LOBBYEXT || mapScript_.mapTyp[x - 1, y] == menuScript.SKYLOBBY)
                            checkLobby = true;
                    }

                    // Laden
                    if (isShop)
                    {
                        if (mapScript_.mapLager[x, y])
                            checkServer = true;
                        if (mapScript_.mapBank[x, y])
                            checkKonf = true;
                        if (mapScript_.mapWaschsalon[x, y])
                            checkWaschsalon = true;
                        if (mapScript_.mapWC[x, y])
                            checkKlo = true;
                        if (yy < 10)
                            checkMedic = true;
                        if (mapScript_.mapTyp[x, y + 1] == menuScript.LOBBY || mapScript_.mapTyp[x, y + 1] == menuScript.LOBBYEXT || mapScript_.mapTyp[x, y + 1] == menuScript.SKYLOBBY)
                            checkLobby = true;
                        if (mapScript_.mapTyp[x, y - 1] == menuScript.LOBBY || mapScript_.mapTyp[x, y - 1] == menuScript.LOBBYEXT || mapScript_.mapTyp[x, y - 1] == menuScript.SKYLOBBY)
                            checkLobby = true;
                        if (mapScript_.mapTyp[x + 1, y] == menuScript.LOBBY || mapScript_.mapTyp[x + 1, y] == menuScript.LOBBYEXT || mapScript_.mapTyp[x + 1, y] == menuScript.SKYLOBBY)
                            checkLobby = true;
                        if (mapScript_.mapTyp[x - 1, y] == menuScript.LOBBY || mapScript_.mapTyp[x - 1, y] == menuScript.LOBBYEXT || mapScript_.mapTyp[x - 1, y] == menuScript.SKYLOBBY)
                            checkLobby = true;
                    }

                    // Wohnung
                    if (isWohnung)
                    {
                        if (mapScript_.mapMedic[x, y])
                            checkServer = true;
                        if (mapScript_.mapBunker[x, y])
                            checkKonf = true;
                        if (mapScript_.mapWaschsalon[x, y])
                            checkWaschsalon = true;
                        if (mapScript_.mapTyp[x, y + 1] == menuScript.LOBBY || mapScript_.mapTyp[x, y + 1] == menuScript.LOBBYEXT || mapScript_.mapTyp[x, y + 1] == menuScript.SKYLOBBY)
                            checkLobby = true;
                        if (mapScript_.mapTyp[x, y - 1] == menuScript.LOBBY || mapScript_.mapTyp[x, y - 1] == menuScript.LOBBYEXT || mapScript_.mapTyp[x, y - 1] == menuScript.SKYLOBBY)
                            checkLobby = true;
                        if (mapScript_.mapTyp[x + 1, y] == menuScript.LOBBY || mapScript_.mapTyp[x + 1, y] == menuScript.LOBBYEXT || mapScript_.mapTyp[x + 1, y] == menuScript.SKYLOBBY)
                            checkLobby = true;
                        if (mapScript_.mapTyp[x - 1, y] == menuScript.LOBBY || mapScript_.mapTyp[x - 1, y] == menuScript.LOBBYEXT || mapScript_.mapTyp[x - 1, y] == menuScript.SKYLOBBY)
                            checkLobby = true;
						if (mapScript_.mapTyp[x - 1, y] == menuScript.BALKON || mapScript_.mapTyp[x + 1, y] == menuScript.BALKON)
							checkBalkon = true;
                    }
                }
            }

            if (checkServer)
                rBonus += 0.03f;
            if (checkKonf)
                rBonus += 0.05f;
            if (checkWaschsalon)
                rBonus += 0.02f;
            if (checkKlo)
                rBonus += 0.01f;
            if (checkMedic)
                rBonus -= 0.15f;
            if (checkLobby)
                rBonus += 0.1f;
			if(checkBalkon)
				rBonus += 0.5f;
			
            if(isOffice)
                rBonus += mS_.globalBonus_Office_Miete;

            if (isShop)
                rBonus += mS_.globalBonus_Shop_Miete;

            if (isWohnung)
                rBonus += mS_.globalBonus_Wohnung_Miete;

			// mieter gefällt büro
			if(tageMieter>0 && myMieterScript_)
			{
				float mb = tageMieter;
				mb *= 0.1f;
				mb *= 0.01f;
				if(mb>0.1f) mb = 0.1f;
				rBonus += mb;
			}
            return rBonus;
        }
        return 0;
	}


    public virtual int GetMiete()
	{
		if(!isRoom || miete<=0 || mieterID==-1 || !myMieter || !menuScript_)
			return 0;
		
		float x = miete;

		// mietbonus mit einbeziehen
		x *= 1 + GetMietBonus();

		// Geld geben
		mS_.AddMoney((long)Mathf.RoundToInt(x), 0);
		
		//Flying Money Maker
		StartCoroutine(CreateFlyingMiete(Mathf.RoundToInt(x)));

		return miete;
	}

	public virtual bool InReichweiteVonInstandhaltung()
	{
		bool checkOn = true;
		int xx = GetX();
		int yy = GetY();
		
		for(int y=yy;y<yy+myHeight;y++)
		{
			if(mapScript_.mapInstandhaltung[xx,y] == checkOn || mapScript_.mapInstandhaltung[xx+mySize-1,y] == checkOn)
				return true;
		}
		return false;
	}

	public virtual bool InReichweiteVonFeuerwehr()
	{
		bool checkOn = true;
		int xx = GetX();
		int yy = GetY();
		
		for(int y=yy;y<yy+myHeight;y++)
		{
			if(mapScript_.mapFeuerwehr[xx,y] == checkOn || mapScript_.mapFeuerwehr[xx+mySize-1,y] == checkOn)
				return true;
		}
		return false;
	}

	public virtual void UpdateZustand()
	{
		bool checkOn = true;

		// zimmer muss aktiv sein und darf nicht verriegelt sein, i.e. abgebrannt
		if(!isRoom)
			return;
		
		if(closedRoom == checkOn)
			return;

		if(keineRenovierungNoetig == checkOn)
			return;
		
		if(!(zustand > 0)) // zustand aufgebraucht nicht update
			return;

		// abnutzung des gebäudes

		if(!InReichweiteVonInstandhaltung())
			zustand -= Random.Range(0,0.5f);
		else // in reichweite der Instandhaltung
			zustand -= Random.Range(0,0.1f);
		
		// nicht unter 0 rutschen
		if(!(zustand >= 0))
			zustand = 0;
	}



	public virtual IEnumerator CreateFlyingMiete(int i)
	{
		// renderer.isVisible = false or true
		if(!IsVisible())
			yield break;
		
		yield return new WaitForSeconds(Random.Range(0,1f));

		if(!this)
			yield break;
		
		float xPos = GetX() + (mySize*0.5f);
		float yPos = GetY();
		
		menuScript_.CreateFlyingMoney(i,xPos,yPos,Color.green,1);
	}


	public virtual int GetUnterhaltskosten()
	{
		const bool checkOn = true;
		if(unterhaltskosten <= 0)
			return 0;

		if(!menuScript_)
			return 0;
		
		if(isOnRenovierung == checkOn)
			return 0;

        if (keinMultimedia == checkOn)
            return 0;
        
        if (keinStrom == checkOn)
            return 0;
        
        if (keinWasser == checkOn)
            return 0;
		
		// bau in bau
		if(constructTimer >= 0)
			return 0;

        if (closedRoom == checkOn)
            return 0;

        mS_.AddMoney(-CalcUnterhaltungskosten(), 5);
		
		//Flying Money Maker
		StartCoroutine(CreateFlyingUnterhaltungskosten(CalcUnterhaltungskosten()));

		return CalcUnterhaltungskosten();
	}

    public virtual int ResetKundenUmsatz()
	{
        if (!menuScript_)
            return 0;

        // setze gestern auf heute und heute auf 0
        kundenGestern = kunden;
        umsatzGestern = umsatz;

        kunden = 0;
        umsatz = 0;

        return umsatzGestern;
    }

    public virtual IEnumerator CreateFlyingUnterhaltungskosten(int i)
	{
		// renderer.isVisible = false or true
		if(!IsVisible())
			yield break;
		
		yield return new WaitForSeconds(Random.Range(0,1f));

		if(!this)
			yield break;
		
		float xPos = GetX() + (mySize*0.5f);
		float yPos = GetY();
		
		menuScript_.CreateFlyingMoney(i,xPos,yPos,Color.red,2);
	}

	public virtual void CreateMieter (int gfx) 
	{
        if (gfx != -1)
            Debug.Log("ForcedMieter");

        if(myMieter)
			Destroy(myMieter);
		
		// mieter erstellen !
		myMieter = mS_.CreateChar(gfx, -1);
		myMieterScript_ = myMieter.GetComponent(typeof(charScript)) as charScript;
		mieterID = myMieterScript_.ID;
		myMieterScript_.roomID = ID;
		
		myMieterScript_.myRoom_ = gameObject;
		myMieterScript_.myRoomScript_ = this;
		
        SetRandomOeffnungszeiten();
	}


	public virtual void RemoveMieter()
	{
		if(!myMieter)
			return;

		const bool u = true;

		if(!myMieterScript_)
			myMieterScript_ = myMieter.GetComponent(typeof(charScript)) as charScript;

        if (isShop == u)
            open = false;

        // mieter entfernen
        myMieterScript_.DestroyMe();
		
		// info löschen
		mieterID = -1;
        myMieter = null;
        myMieterScript_ = null;
        tageMieter = 0;
		
		
		// gfx komplett
		SetGFXComplete();
	}

	public virtual bool IsVisible()
	{
		if(!visbileCheckRenderer || visbileCheckRenderer.isVisible)
			return true;

        return false;
	}

    public virtual void BuildNewLift()
    {
        bool checkOn = true;

        int xx = GetX();
        int yy = GetY();

        if (mapScript_.mapTypTransport[xx, yy - 1] != menuScript.LEER && mapScript_.mapTypTransport[xx, yy + 1] == menuScript.LEER && mapScript_.mapTypTransport[xx, yy + 2] == menuScript.LEER)
            checkOn = false;
        if (mapScript_.mapTypTransport[xx, yy + 1] != menuScript.LEER && mapScript_.mapTypTransport[xx, yy - 1] == menuScript.LEER && mapScript_.mapTypTransport[xx, yy - 2] == menuScript.LEER)
            checkOn = false;

        if (!checkOn)
            return;

        GameObject x = Instantiate(mapScript_.liftPrefabs[prefabLift], new Vector3(xx, yy * init_.yOffset, 0), Quaternion.identity) as GameObject;
        liftScript y = x.GetComponent(typeof(liftScript)) as liftScript;
        y.originalX = xx;

        // neues lift bauen
        if (typ == 113)
        {
            x = Instantiate(mapScript_.liftPrefabs[prefabLift], new Vector3(xx + 2, yy * init_.yOffset, 0), Quaternion.identity) as GameObject;
            y = x.GetComponent(typeof(liftScript)) as liftScript;
            y.originalX = xx;
        }
        else if (typ == 114)
        {
            x = Instantiate(mapScript_.liftPrefabs[prefabLift], new Vector3(xx + 2, yy * init_.yOffset, 0), Quaternion.identity) as GameObject;
            y = x.GetComponent(typeof(liftScript)) as liftScript;
            y.originalX = xx;
        }
        else if (typ == 117)
        {
            x = Instantiate(mapScript_.liftPrefabs[prefabLift], new Vector3(xx + 3, yy * init_.yOffset, 0), Quaternion.identity) as GameObject;
            y = x.GetComponent(typeof(liftScript)) as liftScript;
            y.originalX = xx;
        }
        else if (typ == 115)
        {
            x = Instantiate(mapScript_.liftPrefabs[prefabLift], new Vector3(xx + 2, yy * init_.yOffset, 0), Quaternion.identity) as GameObject;
            y = x.GetComponent(typeof(liftScript)) as liftScript;
            y.originalX = xx;

            x = Instantiate(mapScript_.liftPrefabs[prefabLift], new Vector3(xx + 4, yy * init_.yOffset, 0), Quaternion.identity) as GameObject;
            y = x.GetComponent(typeof(liftScript)) as liftScript;
            y.originalX = xx;
        }
        else if (typ == 116)
        {
            x = Instantiate(mapScript_.liftPrefabs[prefabLift], new Vector3(xx + 2, yy * init_.yOffset, 0), Quaternion.identity) as GameObject;
            y = x.GetComponent(typeof(liftScript)) as liftScript;
            y.originalX = xx;

            x = Instantiate(mapScript_.liftPrefabs[prefabLift], new Vector3(xx + 4, yy * init_.yOffset, 0), Quaternion.identity) as GameObject;
            y = x.GetComponent(typeof(liftScript)) as liftScript;
            y.originalX = xx;
        }
    }

    public virtual IEnumerator RemoveUnusedTiles() => new UnusedTilesGenerator(this).GetEnumerator();
#if false
    public virtual IEnumerator RemoveUnusedTiles ()
	{
		if(isSand)
			yield break;

        int i = 0;
        int j = 0;
        int st = 1;

        // tabelle ... bsp wenn rechts(2) und links(0)
        string table = "00000000";

        // aufzug
        if (isLobby)
            st = 2;

        if (closedRoom)
        {
            // muss nachgezogen werden on build
            yield break;
        }

        for (i = 0; i < mySize; i++)
        {
            for (j = 0; j < myHeight; j++)
            {
                if (mapScript_.mapTyp[GetX() + i, GetY() + j] != 0)
                {
                    // rechts - links - oben - unten , oben rechts - oben links - unten rechts - unten links
                    //  2 0 1 3 10 6 11 7

                    // links
                    if (GetX() + mySize == GetX() + i + st && mapScript_.mapTyp[GetX() + i - 1, GetY() + j] != 0)
                    {
                        if (table[0] == '9')
                            table = "30000000";
                        else if (table[0] == '0')
                            table = "1" + table[1] + table[2] + table[3] + table[4] + table[5] + table[6] + table[7];
                    }

                    // rechts
                    if (GetX() + GetX() == GetX() + i && mapScript_.mapTyp[GetX() + i + 1, GetY() + j] != 0)
                    {
                        if (table[2] == '9')
                            table = "03000000";
                        else if (table[2] == '0')
                            table = "" + table[0] + table[1] + '3' + table[3] + table[4] + table[5] + table[6] + table[7];
                    }

                    // oben
                    if (GetY() + myHeight == GetY() + j + 1 && mapScript_.mapTyp[GetX() + i, GetY() + j - 1] != 0)
                    {
                        if (table[1] == '9')
                            table = "00000010";
                        else if (table[1] == '0')
                            table = "" + table[0] + '2' + table[2] + table[3] + table[4] + table[5] + table[6] + table[7];
                    }

                    // unten
                    if (GetY() + GetY() == GetY() + j && mapScript_.mapTyp[GetX() + i, GetY() + j + 1] != 0)
                    {
                        if (table[3] == '9')
                            table = "00000001";
                        else if (table[3] == '0')
                            table = "" + table[0] + table[1] + table[2] + '1' + table[4] + table[5] + table[6] + table[7];
                    }

					if(mapScript_.OutOfMap(GetX() + i + 1,GetY() + j) || mapScript_.mapTypRoom[GetX() + i + 1, GetY() + j] > 0)
					{
						// inneneckefertig
						if (mapScript_.mapTypTransport[GetX() + i + 1, GetY() + j] != 0 && mapScript_.mapTypTransport[GetX() + i, GetY() + j - 1] != 0
							&& table[0] == '0' && table[1] == '0')
							table = "" + '5' + '5' + table[2] + table[3] + table[4] + table[5] + table[6] + table[7];

						if(mapScript_.OutOfMap(GetX() + i + 1,GetY() + j) || mapScript_.mapTypRoom[GetX() + i + 1, GetY() + j] > 0)
						{
						// inneneckefertig
						if (mapScript_.mapTypTransport[GetX() + i + 1, GetY() + j] != 0 && mapScript_.mapTypTransport[GetX() + i, GetY() + j + 1] != 0
							&& table[2] == '0' && table[3] == '0')
							table = "" + table[0] + table[1] + '4' + '4' + table[4] + table[5] + table[6] + table[7];
						if(mapScript_.OutOfMap(GetX() + i + 1,GetY() + j) || mapScript_.mapTypRoom[GetX() + i + 1, GetY() + j] > 0)
						{
							// inneneckedeluxe
							if (mapScript_.mapTypTransport[GetX() + i + 1, GetY() + j] != 0 && mapScript_.mapTypTransport[GetX() + i - 1, GetY() + j - 1] != 0
								&& table[0] == '0' && table[1] == '0')
								table = "" + '5' + '5' + table[2] + table[3] + table[4] + table[5] + table[6] + table[7];

						}
						}	

                    }

					if(mapScript_.OutOfMap(GetX() + i - 1,GetY() + j) || mapScript_.mapTypRoom[GetX() + i - 1, GetY() + j] > 0)	
					{
						// inneneckefertig
						if (mapScript_.mapTypTransport[GetX() + i - 1, GetY() + j] != 0 && mapScript_.mapTypTransport[GetX() + i, GetY() + j + 1] != 0
							&& table[2] == '0' && table[3] == '0')
							table = "" + table[0] + table[1] + '4' + '4' + table[4] + table[5] + table[6] + table[7];
					}
					
					if(mapScript_.OutOfMap(GetX() + i - 1,GetY() + j) || mapScript_.mapTypRoom[GetX() + i - 1, GetY() + j] > 0 || mapScript_.OutOfMap(GetX() + i, GetY() + j + 1) || mapScript_.mapTypRoom[GetX() + i, GetY() + j + 1] > 0) 
                    {
                        // inneneckefertig
                        if (mapScript_.mapTypTransport[GetX() + i - 1, GetY() + j] != 0 && mapScript_.mapTypTransport[GetX() + i, GetY() + j + 1] != 0
                            && table[2] == '0' && table[3] == '0')
                            table = "" + table[0] + table[1] + '6' + '6' + table[4] + table[5] + table[6] + table[7];
                    }

                    // deluxe anders und hat mehr ablauf
                    if (typ == menuScript.LIFTDOUBLE)
                    {
                        if (GetX() == GetX() + i || GetX() + mySize == GetX() + i + 1)
                        {
                            if (j == 1 && table[1] == '0' && table[3] == '0')
                                table = "" + table[0] + table[1] + table[2] + '2' + table[4] + table[5] + table[6] + table[7];

                            if (j == myHeight - 2 && table[1] == '0' && table[3] == '0')
                                table = "" + table[0] + '1' + table[2] + table[3] + table[4] + table[5] + table[6] + table[7];

                        }
                    }
                    else if (typ == menuScript.LIFTMEDIUM)
                    {

                        if (j == 0 && table[1] == '0' && table[3] == '0')
                            table = "" + table[0] + table[1] + table[2] + '2' + table[4] + table[5] + table[6] + table[7];

                        if (j == myHeight - 1 && table[1] == '0' && table[3] == '0')
                            table = "" + table[0] + '1' + table[2] + table[3] + table[4] + table[5] + table[6] + table[7];

                    }
                    else if (typ == menuScript.LIFTLOBBYMINI || typ == menuScript.LIFTLOBBYMAXI)
                    {

                        if (i == 0 && table[0] == '0')
                            table = "" + '5' + table[1] + table[2] + table[3] + table[4] + table[5] + table[6] + table[7];

                        if (i == mySize - 1 && table[0] == '0')
                            table = "" + table[0] + table[1] + '4' + table[3] + table[4] + table[5] + table[6] + table[7];

                    }

                    mapScript_.mapTyp[GetX() + i, GetY() + j] = mapScript.GOTILEOFFSET + System.Convert.ToInt32("0x" + table, 16);
                    mapScript_.mapTypTransport[GetX() + i, GetY() + j] = typ;

                }

                yield return null;
                if (!this)
                    yield break;
            }
        }
    }
#endif

    public virtual IEnumerator BauParticle()
    {
        const bool st = true;
        if (isSand == st)
            yield break;

        // grüne wolke - item baut sich
        for (int a = 0; a < mySize; a++)
        {
            for (int b = 0; b < myHeight; b++)
            {
                GameObject ps = Instantiate(mS_.prefabsParticle[1], new Vector3(0,0,0), Quaternion.identity) as GameObject;
                ps.transform.position = transform.position;

                ps.transform.position += new Vector3(a, (b*2), 0);
                yield return null;

                if (!this)
                    yield break;
            }
        }
    }

    public virtual void DemolishParticle()
    {
        const bool st = true;
        if (isSand == st)
            return;
        

        // rote wolke - item wurde geschlossen bzw. Bau abgebrochen
        for (int a = 0; a < mySize; a++)
        {
            for (int b = 0; b < myHeight; b++)
            {
                GameObject ps = Instantiate(mS_.prefabsParticle[0], new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
                ps.transform.position = transform.position;

                ps.transform.position += new Vector3(a, (b*2), 0);
        }
        }
    }

    public virtual void CreateRoomCompleteParticle()
    {
        bool st = true;
        if (isSand == st)
            return;

        if (IsTransport() == st)
            return;

        // wolke - zimmer fertig
        if (IsVisible() == st)
        {
            timerShowNewMieter = 0.5f;
            for (int a = 0; a < mySize; a++)
            {
                for (int b = 0; b < myHeight; b++)
                {
                    GameObject ps = Instantiate(mS_.prefabsParticle[8]) as GameObject;
                    ps.transform.position = transform.position;

                    ps.transform.position += new Vector3(a, (b*2), 0);
    }
}
        }
    }


    public virtual void AddBeschwerdeRoom()
    {
        bool on = true;

        if (!isRoom)
            return;

        if (constructTimer > 0)
            return;

        if(isOnRenovierung == on)
            return;

        // Gebäude nicht erreichbar
        if (mapScript_.mapErreichbarkeit[GetX(),GetY()] == false)
            return;

        if (!(isLagerraum || isServer || isKlo || isMedicalCenter || isWaschsalon || isKonferenzraum || isBank || isBunker || isRestaurant))
            return;

        int i = 0;
        int j = 0;
        int yy = GetY();

        if(mS_.mainMenuScript_ && mS_.mainMenuScript_.spieleinstellungen[4] == on)
        {
            for (i = 0; i < mapScript_.mapX; i++)
            {
                for (j = 0; j < mapScript_.mapY; j++)
                {
                    if (mapScript_.mapErreichbarkeit[i, j] == on)
                    {
                        if (isLagerraum == on)
                            mapScript_.mapLager[i, j] = on;
                        if (isServer == on)
                            mapScript_.mapServer[i, j] = on;
                        if (isKlo == on)
                            mapScript_.mapWC[i, j] = on;
                        if (isMedicalCenter == on)
                            mapScript_.mapMedic[i, j] = on;
                        if (isWaschsalon == on)
                            mapScript_.mapWaschsalon[i, j] = on;
                        if (isKonferenzraum == on)
                            mapScript_.mapKonferenzraum[i, j] = on;
                        if (isBank == on)
                            mapScript_.mapBank[i, j] = on;
                        if (isBunker == on)
                            mapScript_.mapBunker[i, j] = on;
                        if (isRestaurant == on)
                            mapScript_.mapEssen[i, j] = on;
                    }
                }
            }
        } else
        {
            for (j = yy - 6; j < yy + myHeight + 6; j++)
            {
                for (i = GetX(); i > 0; i--)
                {
                    if (!mapScript_.OutOfMap(i, j) && mapScript_.mapErreichbarkeit[i, j] == on)
                    {
                        if (isLagerraum == on)
                            mapScript_.mapLager[i, j] = on;
                        if (isServer == on)
                            mapScript_.mapServer[i, j] = on;
                        if (isKlo == on)
                            mapScript_.mapWC[i, j] = on;
                        if (isMedicalCenter == on)
                            mapScript_.mapMedic[i, j] = on;
                        if (isWaschsalon == on)
                            mapScript_.mapWaschsalon[i, j] = on;
                        if (isKonferenzraum == on)
                            mapScript_.mapKonferenzraum[i, j] = on;
                        if (isBank == on)
                            mapScript_.mapBank[i, j] = on;
                        if (isBunker == on)
                            mapScript_.mapBunker[i, j] = on;
                        if (isRestaurant == on)
                            mapScript_.mapEssen[i, j] = on;
                    }
                }
            }
            for (j = yy - 6; j < yy + myHeight + 6; j++)
            {
                for (i = GetX(); i < mapScript_.mapX; i++)
                {
                    if (!mapScript_.OutOfMap(i, j) && mapScript_.mapErreichbarkeit[i, j] == on)
                    {
                        if (isLagerraum == on)
                            mapScript_.mapLager[i, j] = on;
                        if (isServer == on)
                            mapScript_.mapServer[i, j] = on;
                        if (isKlo == on)
                            mapScript_.mapWC[i, j] = on;
                        if (isMedicalCenter == on)
                            mapScript_.mapMedic[i, j] = on;
                        if (isWaschsalon == on)
                            mapScript_.mapWaschsalon[i, j] = on;
                        if (isKonferenzraum == on)
                            mapScript_.mapKonferenzraum[i, j] = on;
                        if (isBank == on)
                            mapScript_.mapBank[i, j] = on;
                        if (isBunker == on)
                            mapScript_.mapBunker[i, j] = on;
                        if (isRestaurant == on)
                            mapScript_.mapEssen[i, j] = on;
                    }
                }
            }
        }
    }

    // instandhaltung
    public virtual void AddInstandhaltung()
    {
        bool t = true;

        if (!isInstandhaltung)
            return;

        if (constructTimer > 0)
            return;

        if(isOnRenovierung == t)
            return;
        
        // Gebäude nicht erreichbar
        if (mapScript_.mapErreichbarkeit[GetX(),GetY()] == false)
            return;
        
        int i = 0;
        int j = 0;
        int yy = GetY();

        int skill = 0;

            if(mS_.skills[25] == t)
                        skill = 1;
                    else
                        skill = 0;

        for (i = 0; i < mapScript_.mapX; i++)
            {  
                for (j = yy - 6-skill; j < yy + 7+skill; j++)
                {
                    if (!mapScript_.OutOfMap(i, j) && mapScript_.mapErreichbarkeit[i, j] == t)
                    {
                        mapScript_.mapInstandhaltung[i, j] = t;
                    }
                }
            }
    }

    // hausmeisterdienst
    public virtual void AddHotelreinigung()
    {
        bool t = true;

        if (!isHotelreinigung)
            return;

        if (constructTimer > 0)
            return;

        if(isOnRenovierung == t)
            return;
        
        // Gebäude nicht erreichbar
        if (mapScript_.mapErreichbarkeit[GetX(),GetY()] == false)
            return;
        
        int i = 0;
        int j = 0;
        int yy = GetY();

        int skill = 0;

            if(mS_.skills[56] == t)
                        skill = 1;
                    else
                        skill = 0;

        for (i = 0; i < mapScript_.mapX; i++)
            {  
                for (j = yy - 6-skill; j < yy + 7+skill; j++)
                {
                    if (!mapScript_.OutOfMap(i, j) && mapScript_.mapErreichbarkeit[i, j] == t)
                    {
                        mapScript_.mapHotelreinigung[i, j] = t;
                    }
                }
            }
    }

    // rezeption
    public virtual void AddRezeption()
    {
        bool t = true;

        if (!isRezeption)
            return;

        if (constructTimer > 0)
            return;

        if(isOnRenovierung == t)
            return;
        
        // Gebäude nicht erreichbar
        if (mapScript_.mapErreichbarkeit[GetX(),GetY()] == false)
            return;
        
        int i = 0;
        int j = 0;
        int yy = GetY();

        int skill = 0;

            if(mS_.skills[60] == t)
                        skill = 1;
                    else
                        skill = 0;

        for (i = 0; i < mapScript_.mapX; i++)
            {  
                for (j = yy - 6-skill; j < yy + 7+skill; j++)
                {
                    if (!mapScript_.OutOfMap(i, j) && mapScript_.mapErreichbarkeit[i, j] == t)
                    {
                        mapScript_.mapRezeption[i, j] = t;
                    }
                }
            }
    }

    // feuerwehr
    public virtual void AddFeuerwehr()
    {
		bool t = true;

        if (!isFeuerwehr)
            return;

        if (constructTimer > 0)
            return;

        if(isOnRenovierung == t)
            return;
        
        // Gebäude nicht erreichbar
        if (mapScript_.mapErreichbarkeit[GetX(),GetY()] == false)
            return;
        
        int i = 0;
        int j = 0;
        int yy = GetY();
        
            int skill = 0;
        
            if(mS_.skills[27] == t)
                        skill = 1;
                    else
                        skill = 0;
        
        for (i = 0; i < mapScript_.mapX; i++)
            {  
                for (j = yy - 6-skill; j < yy + 7+skill; j++)
                {
                    if (!mapScript_.OutOfMap(i, j) && mapScript_.mapErreichbarkeit[i, j] == t)
                    {
                        mapScript_.mapFeuerwehr[i, j] = t;
                    }
                }
            }
	}

    // laerm
    public virtual void AddLaerm()
    {
        // nur als dimmatrix für arbeitseff. interessant
        if (!isRoom)
            return;
        if (isOffice || isShop || isWohnung || isEigentumswohnung) // nur büro & Wohnung ohne mieter kein check
            if (!myMieter)
                return;

        int i = 0;
		int j = 0;
		int xx = GetX();
		int yy = GetY();

		if(GetLaerm() > 0)
		{
			// dimmatrix laerm
			float l = GetLaerm();
			for(i=xx;i<xx+mySize;i++)
			{
				for(j=yy;j<yy+myHeight;j++)
				{
					if(!mapScript_.OutOfMap(i,j))
						mapScript_.mapLaerm[i,j] += l*0.5f;
				}
			}

			// tilabstand aktuallisieren
				int p = Mathf.RoundToInt(laerm*3); // einfluss bzw. radius des Lärms - abstand zum anderem Tile
                for (j = yy-1; j < yy+myHeight+1; j++)
	    		{
                    for (i = xx; i < xx + mySize; i++)
                    {
                        if (!mapScript_.OutOfMap(i, j))
                            mapScript_.mapLaerm[i, j] += l * 0.5f;
                    }
                    for (i = xx-1; i> xx - 1- p; i--)
					{
						if(!mapScript_.OutOfMap(i,j)){
					
                            // wenn treppe dann brich ab
                            if (mapScript_.mapTyp[i,j] == 49) { break; }

                                mapScript_.mapLaerm[i, j] += l * 0.5f;
                        }
					}
                for (i = xx+mySize; i< xx + mySize + p; i++)
					{
						if(!mapScript_.OutOfMap(i,j)){
                            // wenn treppe dann brich ab
                            if (mapScript_.mapTyp[i,j] == 49) { break; }

                            mapScript_.mapLaerm[i, j] += l * 0.5f;
                        }
					}
				}
		}
    }

	public virtual void AddSchmutz()
	{
        bool t = true;
		// nur als dimmatrix für arbeitseff. interessant
        if (!isRoom)
            return;
        if (isOffice || isShop || isWohnung || isEigentumswohnung) // nur büro & Wohnung ohne mieter kein check
            if (!myMieter)
                return;
        
        int i = 0;
		int xx = GetX();
		int yy = GetY();

        if (GetSchmutz() > 0)
        {
            // schmutz dimmatrix updaten
            float s = GetSchmutz();
            for (i = xx; i < xx + mySize; i++)
            {
                if(!mapScript_.OutOfMap(i, yy))
                    if(mapScript_.mapErreichbarkeit[i, yy] == t)
                        mapScript_.mapSchmutz[i, yy] += s * 0.5f;
            }

            int p = Mathf.RoundToInt(schmutz * 9); // abstand schmutzabfrage

            for (i = xx - p; i < xx + mySize + p; i++)
            {
                if(!mapScript_.OutOfMap(i, yy))
                    if(mapScript_.mapErreichbarkeit[i, yy] == t)
                        mapScript_.mapSchmutz[i, yy] += s * 0.5f;
            }
        } else
        {
            if (isRecycling == t)
			{
			// schmutz beseitigen in reichweite
			int ab = 0;

                if (mS_.skills[26] == t)
                    ab = 1;
                else
                    ab = 0;

                for (i = 0; i < mapScript_.mapX; i++)
				{
                    for (int k = yy - 6-ab; k < yy +7+ab; k++)
					{
                        if (!mapScript_.OutOfMap(i, k))
                        {
                            mapScript_.mapSchmutz[i,k] += schmutz;
						}
					}
				}
			}
			
			// string / miscTowel clean
			if(isMiscClean == t)
			{
				
				// schmutz beseitigen auf eigener linie
				for(int i2 = 0; i2 < mapScript_.mapX; i2++)
				{
                    if (!mapScript_.OutOfMap(i2, yy))
                    {
                        mapScript_.mapSchmutz[i2,yy] += schmutz;
					}
				}
			}
		}
	}


	public virtual void AddSicherheit()
	{
        bool t = true;
        if (!isMiscSecurity && !isRoom)
			return;

        if (constructTimer > 0)
            return;

        if(isOnRenovierung == t)
            return;
        
        int i = 0;
		int xx = GetX();
		int yy = GetY();

        if (sicherheit > 0)
        {
            // sicherheit dimmatrix updaten
            float s = GetSicherheit();
            for (i = xx; i < xx + mySize; i++)
            {
                if (!mapScript_.OutOfMap(i, yy))
                    if (mapScript_.mapErreichbarkeit[i, yy] == t)
                        mapScript_.mapSicherheit[i, yy] += s * 0.5f;
            }

            int p = Mathf.RoundToInt(sicherheit * 9); // abstand sicherheitsabfrage

            for (i = xx - p; i < xx + mySize + p; i++)
            {
                if (!mapScript_.OutOfMap(i, yy))
                    if (mapScript_.mapErreichbarkeit[i, yy] == t)
                        mapScript_.mapSicherheit[i, yy] += s * 0.5f;
            }
        } else
        {
            // sicherheitszentrale
            if (isSecurity == t)
			{
			// site um sicherheit zu erhöhen
			int ab = 0;

                    if(mS_.skills[24] == t)
                        ab = 1;
                    else
                        ab = 0;

                for (i = 0; i < mapScript_.mapX; i++)
				{
                    for (int k = yy - 6-ab; k < yy +7+ab; k++)
					{
                        if (!mapScript_.OutOfMap(i, k))
                        {
                            mapScript_.mapSicherheit[i,k] += sicherheit;
						}
					}
				}
			}
			
			else if(isMiscSecurity == t)
			{
			// site um sicherheit zu erhöhen
				for(int i2 = 0; i2 < mapScript_.mapX; i2++)
				{
                    if (!mapScript_.OutOfMap(i2, yy))
                    {
                        mapScript_.mapSicherheit[i2,yy] += sicherheit;
					}
				}
			}
		}
	}


	public virtual void AddQuality()
	{
        bool t = true;
        if (isLobby == t || isFloor == t || isSand == t)
			return;
		

        if (constructTimer > 0)
            return;

        if(isOnRenovierung == t)
            return;

                int i = 0;
		int j = 0;
		int xx = GetX();
		int yy = GetY();

        if (qualitaet > 0)
        {
            // qualität dimmatrix updaten
            float q = GetQuality();
            for (i = xx; i < xx + mySize; i++)
            {
                if (!mapScript_.OutOfMap(i, yy))
                    if (mapScript_.mapErreichbarkeit[i, yy] == t)
                        mapScript_.mapQuality[i, yy] += q * 0.5f;
            }

            int p = Mathf.RoundToInt(qualitaet * 6); // abstand qualitätsabfrage

            for (i = xx - p; i < xx + mySize + p; i++)
            {
                for (j = yy - 1; j < yy + myHeight + 1; j++)
                {
                    if (!mapScript_.OutOfMap(i, j))
                        if (mapScript_.mapErreichbarkeit[i, j] == t)
                            mapScript_.mapQuality[i, j] += q * 0.5f;
            }
        }
    } else if(!isMiscQuality && !isDeko)
    {
                int q = 7; // reichweite

                for (i = xx - q; i < xx + mySize + q; i++)
                {
                    for (j = yy - q; j < yy + myHeight + q; j++)
                    {
                        if (!mapScript_.OutOfMap(i, j))
                            mapScript_.mapQuality[i, j] += qualitaet;
            }
        }

        
        }
        else
        {
                int q = 10; // reichweite

                // string / handtuch
                if(isMiscQuality)
                {
                        for (i = xx - q; i < xx + mySize + q; i++)
                    {
                        if (!mapScript_.OutOfMap(i, yy))
                            mapScript_.mapQuality[i, yy] += qualitaet;
                    }
                }
                
                
                // deko
                if(isDeko)
                {
                    for (i = xx - q; i < xx + mySize + q; i++)
                    {
                        if (!mapScript_.OutOfMap(i, yy))
                           mapScript_.mapQuality[i, yy] += qualitaet;
                    }
                }

            
        }
    }
}
