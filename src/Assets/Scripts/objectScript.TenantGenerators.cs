/*
 * Runs one room's timed jobs as coroutines: looking for a new tenant, sending the tenant out as a
 * visitor, recomputing complaints, booking sale, bonus and payment income, and showing flying
 * money labels. Each generator keeps the owning objectScript and any argument, and its
 * GetEnumerator passes them to a fresh enumerator. The enumerator's MoveNext is a state machine on
 * _state: state 0 runs the opening checks and often yields a WaitForSeconds, state 2 resumes after
 * that wait, and state 1 marks the run finished so later calls return false. Results go into
 * fields of the room and of the shared mS_, mapScript_, menuScript_ and auftragsS_ objects, not
 * into return values. Most runs test the script reference again after resuming, because the room
 * object can be destroyed while a coroutine is suspended.
 */
using System;

public partial class objectScript : UnityEngine.MonoBehaviour
{
    internal sealed partial class NewMieterGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        /// <summary>
        /// The room whose state this generator's enumerators read and write. It is handed on
        /// unchanged to every enumerator that GetEnumerator creates.
        /// </summary>
        internal objectScript script;

        internal sealed partial class NewMieterEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// These are fields rather than locals because the enumerator object persists between
            /// MoveNext calls. diff holds the difficulty term of the acceptance roll. checkTyp and
            /// decrementTyp each hold the room's typ, one for the market check and one for the
            /// later market decrement.
            /// </summary>
            internal int diff;
            internal int checkTyp;
            internal int decrementTyp;
            internal objectScript script;

            public NewMieterEnumerator(objectScript self_)
            {
                script = self_;
            }

            /// <summary>
            /// Makes one attempt to find a tenant for an empty room. Any failed check returns
            /// false, which ends the coroutine with no tenant, so another attempt needs another
            /// coroutine start. State 0 does cheap early exits and then waits. State 2 resumes
            /// after that wait. State 3 resumes after a one-frame wait used while the game is
            /// paused. On success it creates the tenant, takes one unit from the market counter,
            /// and starts the follow-up coroutines and order updates.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    // State 1 is set just before the final return, so a finished run keeps
                    // reporting its end.
                    case 1:
                        return false;
                    case 2:
                        // The room can be destroyed during the random wait. Unity's object test
                        // then turns false, and the run ends before any field is read.
                        if (!script)
                        {
                            return false;
                        }

                        break;
                    case 3:
                        break;
                    default:
                        // First call: the attempt continues only for a room that is not flagged
                        // keinMieter, is marked isRoom, and has mieterID still at -1.
                        if (script.keinMieter == true)
                        {
                            return false;
                        }

                        if (script.isRoom != true)
                        {
                            return false;
                        }

                        if (script.mieterID != -1)
                        {
                            return false;
                        }

                        // Yields a random wait of 0 to 4 seconds and moves to state 2. This
                        // spreads the rolls of rooms that start in the same frame.
                        return Yield(2, new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(0f, 4f)));
                }

                // While mS_.speed is 0, this yields null with state 3, which resumes next frame at
                // this same test. The coroutine therefore waits out a pause frame by frame instead
                // of ending.
                if (script.mS_.speed == 0)
                {
                    return YieldDefault(3);
                }

                if (!script)
                {
                    return false;
                }

                // Checked again after the wait, because the wait leaves time for mieterID to be
                // set elsewhere.
                if (script.mieterID != -1)
                {
                    return false;
                }

                // A room still under construction, under renovation, closed to new tenants, dirty,
                // or without power, water or multimedia gets no tenant on this attempt.
                if (script.constructTimer > 0)
                {
                    return false;
                }

                if (script.isOnRenovierung == true)
                {
                    return false;
                }

                if (script.keinenNeuenMieterErlauben == true)
                {
                    return false;
                }

                if (script.hotelSchmutzig == true)
                {
                    return false;
                }

                if (script.keinStrom == true)
                {
                    return false;
                }

                if (script.keinWasser == true)
                {
                    return false;
                }

                if (script.keinMultimedia == true)
                {
                    return false;
                }

                // An attached tenant object also blocks the attempt, whatever mieterID says.
                if (script.myMieter)
                {
                    return false;
                }

                // Any of the events event_fire, event_ufo, event_erdbeben, event_seuche or
                // event_zombie running on mS_ blocks move-ins.
                if (script.mS_.event_fire == true)
                {
                    return false;
                }

                if (script.mS_.event_ufo == true)
                {
                    return false;
                }

                if (script.mS_.event_erdbeben == true)
                {
                    return false;
                }

                if (script.mS_.event_seuche == true)
                {
                    return false;
                }

                if (script.mS_.event_zombie == true)
                {
                    return false;
                }

                // The current hour must lie in einziehenMin..einziehenMax, both ends included. For
                // example, with 8 and 20, hour 8 passes, while hours 7 and 21 end the attempt.
                if (script.mS_.GetTimeStundeInt() < script.einziehenMin)
                {
                    return false;
                }

                if (script.mS_.GetTimeStundeInt() > script.einziehenMax)
                {
                    return false;
                }

                // Acceptance roll: a float from 0 to 100 + schwierigkeit*10 minus the skill value,
                // and a result above 50 ends the attempt. Example: schwierigkeit 2 gives diff 20,
                // and with a skill value of 30 the range is 0 to 90, so roughly 50 in 90 rolls
                // pass. A higher schwierigkeit widens the range and lowers the chance. When the
                // upper end is 50 or less, every roll passes.
                diff = script.mS_.mainMenuScript_.schwierigkeit * 10;
                if (UnityEngine.Random.Range(0f, 100 + diff - script.mS_.SKILL_GetFindNewMieterTime()) > 50)
                {
                    return false;
                }

                // Rooms of the office, shop or Wohnung kind draw on one market counter in mS_,
                // chosen by typ. If that counter is 0 or below, no tenant is available. A typ
                // outside the nine listed values skips the market check.
                if (script.isOffice == true || script.isShop == true || script.isWohnung == true)
                {
                    checkTyp = script.typ;
                    if (checkTyp == 3)
                    {
                        if (script.mS_.markt_office_k <= 0)
                        {
                            return false;
                        }
                    }
                    else if (checkTyp == 4)
                    {
                        if (script.mS_.markt_office_m <= 0)
                        {
                            return false;
                        }
                    }
                    else if (checkTyp == 23)
                    {
                        if (script.mS_.markt_office_g <= 0)
                        {
                            return false;
                        }
                    }
                    else if (checkTyp == 17)
                    {
                        if (script.mS_.markt_shop_k <= 0)
                        {
                            return false;
                        }
                    }
                    else if (checkTyp == 18)
                    {
                        if (script.mS_.markt_shop_m <= 0)
                        {
                            return false;
                        }
                    }
                    else if (checkTyp == 46)
                    {
                        if (script.mS_.markt_shop_g <= 0)
                        {
                            return false;
                        }
                    }
                    else if (checkTyp == 61)
                    {
                        if (script.mS_.markt_wohnung_k <= 0)
                        {
                            return false;
                        }
                    }
                    else if (checkTyp == 62)
                    {
                        if (script.mS_.markt_wohnung_m <= 0)
                        {
                            return false;
                        }
                    }
                    else if (checkTyp == 63)
                    {
                        if (script.mS_.markt_wohnung_g <= 0)
                        {
                            return false;
                        }
                    }
                }

                // The price rolls use the integer Range, whose upper bound is excluded, so
                // Range(0, level + 1) yields 0..level and the attempt survives only on 0. Example:
                // GetMietPreis 2 gives 0, 1 or 2, a one-in-three chance to pass, while level 0
                // always passes. A room with miete of 0 skips this roll.
                if (script.miete > 0 && UnityEngine.Random.Range(0, script.GetMietPreis() + 1) != 0)
                {
                    return false;
                }

                // The same roll for sale rooms, using GetVerkaufsPreis, and skipped when verkauf
                // is 0.
                if (script.verkauf > 0 && UnityEngine.Random.Range(0, script.GetVerkaufsPreis() + 1) != 0)
                {
                    return false;
                }

                // Transport roll: the attempt ends when the percentage from
                // GetTransportHappynessPercent exceeds a float drawn from 0 to 100. At 0 percent
                // the roll always passes.
                if (script.mS_.GetTransportHappynessPercent() > UnityEngine.Random.Range(0f, 100f))
                {
                    return false;
                }

                // Complaint roll: Range(0, n) yields 0..n-1, so the attempt survives with chance
                // 1/n. With 3 complaints the values 0, 1 and 2 leave one chance in three. With 0
                // or 1 complaints Unity returns 0, so the roll always passes.
                if (UnityEngine.Random.Range(0, script.GetAmountBeschwerden()) > 0)
                {
                    return false;
                }

                // The last gates: the room must pass IsErreichbar, and IsNachbarAbgebrannt must be
                // false.
                if (!script.IsErreichbar())
                {
                    return false;
                }

                if (script.IsNachbarAbgebrannt() == true)
                {
                    return false;
                }

                // Success path: unzufriedenheit is reset before CreateMieter(-1) runs, and
                // SetGFXComplete follows the creation.
                script.ResetUnzufriedenheit();
                script.CreateMieter(-1);
                script.SetGFXComplete();
                // Takes one unit from the same counter that was checked above, using the same
                // typ-to-counter pairing. The check required the counter to be above 0, so it
                // stays at 0 or more here.
                if (script.isOffice == true || script.isShop == true || script.isWohnung == true)
                {
                    decrementTyp = script.typ;
                    if (decrementTyp == 3)
                    {
                        --script.mS_.markt_office_k;
                    }
                    else if (decrementTyp == 4)
                    {
                        --script.mS_.markt_office_m;
                    }
                    else if (decrementTyp == 23)
                    {
                        --script.mS_.markt_office_g;
                    }
                    else if (decrementTyp == 17)
                    {
                        --script.mS_.markt_shop_k;
                    }
                    else if (decrementTyp == 18)
                    {
                        --script.mS_.markt_shop_m;
                    }
                    else if (decrementTyp == 46)
                    {
                        --script.mS_.markt_shop_g;
                    }
                    else if (decrementTyp == 61)
                    {
                        --script.mS_.markt_wohnung_k;
                    }
                    else if (decrementTyp == 62)
                    {
                        --script.mS_.markt_wohnung_m;
                    }
                    else if (decrementTyp == 63)
                    {
                        --script.mS_.markt_wohnung_g;
                    }
                }

                // The follow-up blocks are separate ifs, so a room with several of these flags set
                // runs each matching block. Eigentumswohnung rooms start GetVerkauf and the
                // Wohnungsverkauf order. Hotel and parking rooms start GetZahlung and their own
                // orders. Parking rooms also start SetParkplatzMieterToParkplatz.
                if (script.isEigentumswohnung == true)
                {
                    script.StartCoroutine(script.GetVerkauf());
                    script.auftragsS_.AuftragWohnungsverkauf();
                }

                if (script.isHotel == true)
                {
                    script.StartCoroutine(script.GetZahlung());
                    script.auftragsS_.AuftragHotel();
                }

                if (script.isParking == true)
                {
                    script.StartCoroutine(script.GetZahlung());
                    script.auftragsS_.AuftragParkplatz();
                    script.StartCoroutine(script.SetParkplatzMieterToParkplatz());
                }

                // Office, shop and Wohnung rooms report tutorial action 20 and the Mietvertrag
                // order.
                if (script.isOffice == true || script.isShop == true || script.isWohnung == true)
                {
                    script.mS_.tutS_.Action(20);
                    script.auftragsS_.AuftragMietvertrag();
                }

                // Spawns the move-in particles and then marks the run finished. The return value
                // of YieldDefault is ignored, and returning false ends the coroutine.
                script.CreateNewMieterPartikel();
                YieldDefault(1);
                return false;
            }

        }

        public NewMieterGenerator(objectScript self_)
        {
            script = self_;
        }

        /// <summary>
        /// Each call builds a new enumerator for the same script, so the generator can be run again
        /// from the start.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new NewMieterEnumerator(script);
        }

    }

    /// <summary>
    /// Sends the room's tenant character out as a visitor, one frame after the coroutine starts.
    /// </summary>
    [Serializable]
    internal sealed class MieterBesucherGenerator : Boo.Lang.GenericGenerator<object>
    {
        internal objectScript script;

        [Serializable]
        internal sealed class MieterBesucherEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
        {
            internal objectScript script;

            public MieterBesucherEnumerator(objectScript self_)
            {
                script = self_;
            }

            /// <summary>
            /// The first call only yields null and moves to state 2, so the work happens on the
            /// next frame. The resumed call first confirms the room still exists.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        return YieldDefault(2);
                }

                if (!script)
                {
                    return false;
                }

                // Acts only when a tenant script is attached. It resets the character to its spawn
                // point, drops its current path and forced waypoints, and then places it at the
                // room's own position. That position is final whatever SetCharToSpawnPoint chose,
                // and then GO_Besucher runs.
                if (script.myMieterScript_)
                {
                    script.myMieterScript_.SetCharToSpawnPoint();
                    script.myMieterScript_.RemovePath();
                    script.myMieterScript_.wayPointsForce = new UnityScript.Lang.Array();
                    script.myMieterScript_.gameObject.transform.position = script.gameObject.transform.position;
                    script.myMieterScript_.GO_Besucher();
                }

                YieldDefault(1);
                return false;
            }

        }

        public MieterBesucherGenerator(objectScript self_)
        {
            script = self_;
        }

        public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new MieterBesucherEnumerator(script);
        }

    }

    /// <summary>
    /// Recomputes the room's complaint flags and their count. The instantCheck field is handed to
    /// the enumerator so the first delay can be skipped.
    /// </summary>
    [Serializable]
    internal sealed class BeschwerdenGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal bool instantCheck;
        internal objectScript script;

        [Serializable]
        internal sealed class BeschwerdenEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            /// <summary>
            /// Loop counters and the room's grid origin, kept as fields on the enumerator.
            /// </summary>
            internal int x;
            internal int y;
            internal int posX;
            internal int posY;
            internal bool instantCheck;
            internal objectScript script;

            /// <summary>
            /// A single pass: check the room kind, optionally wait up to 2 seconds, and clear most
            /// complaint flags. It then sets the flags again per room kind from the map grids,
            /// counts the set flags into amountBeschwerden, and writes the unzufriedenheit status
            /// over the room's whole footprint.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        if (!script)
                        {
                            return false;
                        }

                        break;
                    default:
                        // Only rooms of the office, shop, Wohnung, parking or hotel kind get
                        // complaints. A missing mainMenuScript_ also ends the run, because
                        // schwierigkeit is read from it below.
                        if (script.isRoom != true)
                        {
                            return false;
                        }

                        if (!script.mS_.mainMenuScript_)
                        {
                            return false;
                        }

                        if (script.isOffice != true && script.isShop != true && script.isWohnung != true && script.isParking != true && script.isHotel != true)
                        {
                            return false;
                        }

                        // When instantCheck is true, the random wait of 0 to 2 seconds is skipped
                        // and the work runs in this same call.
                        if (!instantCheck)
                        {
                            return Yield(2, new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(0f, 2f)));
                        }

                        break;
                }

                x = 0;
                y = 0;
                // posX and posY index every map grid below. The facility checks also read column
                // posX + mySize, which is the cell just past the room's width, since the footprint
                // loop covers posX..posX+mySize-1.
                posX = script.GetX();
                posY = script.GetY();
                // Every flag listed here is cleared on each run. beschwerde_wenigGaeste and
                // beschwerde_mietpreis are not cleared, so they keep their last value until their
                // own timed branch below sets them again, and that old value still counts.
                script.beschwerde_schmutz = false;
                script.beschwerde_sicherheit = false;
                script.beschwerde_wohnqualitaet = false;
                script.beschwerde_zuVielPersonenaufkommen = false;
                script.beschwerde_laerm = false;
                script.beschwerde_wc = false;
                script.beschwerde_medical = false;
                script.beschwerde_restaurant = false;
                script.beschwerde_waschsalon = false;
                script.beschwerde_lagerraum = false;
                script.beschwerde_serverraum = false;
                script.beschwerde_konferenzraum = false;
                script.beschwerde_bank = false;
                script.beschwerde_bunker = false;
                if (script.isShop == true)
                {
                    // Shops re-evaluate wenigGaeste only when uhrzeit is 0. A
                    // mapPersonenaufkommenTag value below 2 + schwierigkeit sets it. For example,
                    // at schwierigkeit 1 a value of 2 is flagged and a value of 3 is not.
                    if (script.mS_.uhrzeit == 0)
                    {
                        script.beschwerde_wenigGaeste = false;
                        if (script.mapScript_.mapPersonenaufkommenTag[posX, posY] < 2 + script.mS_.mainMenuScript_.schwierigkeit)
                        {
                            script.beschwerde_wenigGaeste = true;
                        }
                    }

                    // Map values above 0.5 count as a complaint for schmutz, sicherheit and
                    // quality. The other room kinds use the same thresholds.
                    if (script.mapScript_.mapSchmutz[posX, posY] > 0.5f)
                    {
                        script.beschwerde_schmutz = true;
                    }

                    if (script.mapScript_.mapSicherheit[posX, posY] > 0.5f)
                    {
                        script.beschwerde_sicherheit = true;
                    }

                    if (script.mapScript_.mapQuality[posX, posY] > 0.5f)
                    {
                        script.beschwerde_wohnqualitaet = true;
                    }

                    // Mietpreis is reassessed only at hour 6, and only while uhrzeitTrigger[6] is
                    // still false. Even then, only a GetMietPreis of exactly 2 flags it.
                    if (script.mS_.GetTimeStundeInt() == 6 && !script.mS_.uhrzeitTrigger[6])
                    {
                        script.beschwerde_mietpreis = false;
                        if (script.GetMietPreis() == 2)
                        {
                            script.beschwerde_mietpreis = true;
                        }
                    }

                    // A facility check complains when neither the room's own column nor the column
                    // just past its width has that facility on the map. Most of these checks
                    // depend on an unlock entry in mS_, and some also need a minimum GetMietPreis.
                    // For example, waschsalon needs level 2 or more, while wc and bank need 1 or
                    // more.
                    if (!script.mapScript_.mapEssen[posX, posY] && !script.mapScript_.mapEssen[posX + script.mySize, posY])
                    {
                        script.beschwerde_restaurant = true;
                    }

                    if (script.mS_.unlock[72] == true && !script.mapScript_.mapLager[posX, posY] &&
                        !script.mapScript_.mapLager[posX + script.mySize, posY])
                    {
                        script.beschwerde_lagerraum = true;
                    }

                    if (script.mS_.unlock[29] == true && script.GetMietPreis() >= 1 &&
                        !script.mapScript_.mapWC[posX, posY] && !script.mapScript_.mapWC[posX + script.mySize, posY])
                    {
                        script.beschwerde_wc = true;
                    }

                    if (script.mS_.unlock[56] == true && script.GetMietPreis() >= 1 &&
                        !script.mapScript_.mapBank[posX, posY] && !script.mapScript_.mapBank[posX + script.mySize, posY])
                    {
                        script.beschwerde_bank = true;
                    }

                    if (script.mS_.unlock[13] == true && script.GetMietPreis() >= 2 &&
                        !script.mapScript_.mapWaschsalon[posX, posY] && !script.mapScript_.mapWaschsalon[posX + script.mySize, posY])
                    {
                        script.beschwerde_waschsalon = true;
                    }
                }

                // Offices always have wenigGaeste cleared. Too many people is flagged only when
                // uhrzeit is 0 and the day value exceeds 15 - schwierigkeit; at schwierigkeit 2,
                // anything above 13 is flagged.
                if (script.isOffice == true)
                {
                    script.beschwerde_wenigGaeste = false;
                    if (script.mapScript_.mapPersonenaufkommenTag[posX, posY] > 15f - script.mS_.mainMenuScript_.schwierigkeit &&
                        script.mS_.uhrzeit == 0)
                    {
                        script.beschwerde_zuVielPersonenaufkommen = true;
                    }

                    // Noise is read at the room's middle column, posX + mySize*0.5 truncated, so
                    // mySize 3 reads posX + 1. Offices use a threshold of 0.61 here rather than
                    // 0.5.
                    if (script.mapScript_.mapLaerm[(int)(posX + script.mySize * 0.5f), posY] > 0.61f)
                    {
                        script.beschwerde_laerm = true;
                    }

                    if (script.mapScript_.mapSchmutz[posX, posY] > 0.5f)
                    {
                        script.beschwerde_schmutz = true;
                    }

                    if (script.mapScript_.mapSicherheit[posX, posY] > 0.5f)
                    {
                        script.beschwerde_sicherheit = true;
                    }

                    if (script.mapScript_.mapQuality[posX, posY] > 0.5f)
                    {
                        script.beschwerde_wohnqualitaet = true;
                    }

                    if (script.mS_.GetTimeStundeInt() == 6 && !script.mS_.uhrzeitTrigger[6])
                    {
                        script.beschwerde_mietpreis = false;
                        if (script.GetMietPreis() == 2)
                        {
                            script.beschwerde_mietpreis = true;
                        }
                    }

                    if (!script.mapScript_.mapEssen[posX, posY] && !script.mapScript_.mapEssen[posX + script.mySize, posY])
                    {
                        script.beschwerde_restaurant = true;
                    }

                    // The serverraum and konferenzraum checks only apply to offices, and each
                    // depends on its own unlock entry.
                    if (script.mS_.unlock[73] == true && !script.mapScript_.mapServer[posX, posY] &&
                        !script.mapScript_.mapServer[posX + script.mySize, posY])
                    {
                        script.beschwerde_serverraum = true;
                    }

                    if (script.mS_.unlock[29] == true && script.GetMietPreis() >= 1 &&
                        !script.mapScript_.mapWC[posX, posY] && !script.mapScript_.mapWC[posX + script.mySize, posY])
                    {
                        script.beschwerde_wc = true;
                    }

                    if (script.mS_.unlock[59] == true && script.GetMietPreis() >= 1 &&
                        !script.mapScript_.mapKonferenzraum[posX, posY] &&
                        !script.mapScript_.mapKonferenzraum[posX + script.mySize, posY])
                    {
                        script.beschwerde_konferenzraum = true;
                    }

                    if (script.mS_.unlock[13] == true && script.GetMietPreis() >= 2 &&
                        !script.mapScript_.mapWaschsalon[posX, posY] && !script.mapScript_.mapWaschsalon[posX + script.mySize, posY])
                    {
                        script.beschwerde_waschsalon = true;
                    }
                }

                // Wohnung rooms use the same crowd rule as offices. They read noise at posX with a
                // threshold of 0.5 and add the medical and bunker facility checks.
                if (script.isWohnung == true)
                {
                    script.beschwerde_wenigGaeste = false;
                    if (script.mapScript_.mapPersonenaufkommenTag[posX, posY] > 15f - script.mS_.mainMenuScript_.schwierigkeit &&
                        script.mS_.uhrzeit == 0)
                    {
                        script.beschwerde_zuVielPersonenaufkommen = true;
                    }

                    if (script.mapScript_.mapLaerm[posX, posY] > 0.5f)
                    {
                        script.beschwerde_laerm = true;
                    }

                    if (script.mapScript_.mapSchmutz[posX, posY] > 0.5f)
                    {
                        script.beschwerde_schmutz = true;
                    }

                    if (script.mapScript_.mapSicherheit[posX, posY] > 0.5f)
                    {
                        script.beschwerde_sicherheit = true;
                    }

                    if (script.mapScript_.mapQuality[posX, posY] > 0.5f)
                    {
                        script.beschwerde_wohnqualitaet = true;
                    }

                    if (script.mS_.GetTimeStundeInt() == 6 && !script.mS_.uhrzeitTrigger[6])
                    {
                        script.beschwerde_mietpreis = false;
                        if (script.GetMietPreis() == 2)
                        {
                            script.beschwerde_mietpreis = true;
                        }
                    }

                    if (!script.mapScript_.mapEssen[posX, posY] && !script.mapScript_.mapEssen[posX + script.mySize, posY])
                    {
                        script.beschwerde_restaurant = true;
                    }

                    if (script.mS_.unlock[32] == true && !script.mapScript_.mapMedic[posX, posY] && !script.mapScript_.mapMedic[posX + script.mySize, posY])
                    {
                        script.beschwerde_medical = true;
                    }

                    if (script.mS_.unlock[55] == true && script.GetMietPreis() >= 1 && !script.mapScript_.mapBunker[posX, posY] &&
                        !script.mapScript_.mapBunker[posX + script.mySize, posY])
                    {
                        script.beschwerde_bunker = true;
                    }

                    if (script.mS_.unlock[13] == true && script.GetMietPreis() >= 2 &&
                        !script.mapScript_.mapWaschsalon[posX, posY] && !script.mapScript_.mapWaschsalon[posX + script.mySize, posY])
                    {
                        script.beschwerde_waschsalon = true;
                    }
                }

                // Hotels clear wenigGaeste and check noise, sicherheit, schmutz, quality, the
                // hour-6 mietpreis rule, wc and waschsalon. They have no crowd or restaurant
                // check.
                if (script.isHotel == true)
                {
                    script.beschwerde_wenigGaeste = false;
                    if (script.mapScript_.mapLaerm[posX, posY] > 0.5f)
                    {
                        script.beschwerde_laerm = true;
                    }

                    if (script.mapScript_.mapSicherheit[posX, posY] > 0.5f)
                    {
                        script.beschwerde_sicherheit = true;
                    }

                    if (script.mapScript_.mapSchmutz[posX, posY] > 0.5f)
                    {
                        script.beschwerde_schmutz = true;
                    }

                    if (script.mapScript_.mapQuality[posX, posY] > 0.5f)
                    {
                        script.beschwerde_wohnqualitaet = true;
                    }

                    if (script.mS_.GetTimeStundeInt() == 6 && !script.mS_.uhrzeitTrigger[6])
                    {
                        script.beschwerde_mietpreis = false;
                        if (script.GetMietPreis() == 2)
                        {
                            script.beschwerde_mietpreis = true;
                        }
                    }

                    if (script.mS_.unlock[29] == true && script.GetMietPreis() >= 1 &&
                        !script.mapScript_.mapWC[posX, posY] && !script.mapScript_.mapWC[posX + script.mySize, posY])
                    {
                        script.beschwerde_wc = true;
                    }

                    if (script.mS_.unlock[13] == true && script.GetMietPreis() >= 2 &&
                        !script.mapScript_.mapWaschsalon[posX, posY] && !script.mapScript_.mapWaschsalon[posX + script.mySize, posY])
                    {
                        script.beschwerde_waschsalon = true;
                    }
                }

                // Parking checks only sicherheit and the hour-6 mietpreis rule, besides clearing
                // wenigGaeste.
                if (script.isParking == true)
                {
                    script.beschwerde_wenigGaeste = false;
                    if (script.mapScript_.mapSicherheit[posX, posY] > 0.5f)
                    {
                        script.beschwerde_sicherheit = true;
                    }

                    if (script.mS_.GetTimeStundeInt() == 6 && !script.mS_.uhrzeitTrigger[6])
                    {
                        script.beschwerde_mietpreis = false;
                        if (script.GetMietPreis() == 2)
                        {
                            script.beschwerde_mietpreis = true;
                        }
                    }
                }

                // amountBeschwerden is rebuilt from zero as the number of set flags, between 0 and
                // 16. For example, schmutz plus laerm gives 2. This count can include a stale
                // wenigGaeste or mietpreis flag.
                script.amountBeschwerden = 0;
                if (script.beschwerde_schmutz == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_sicherheit == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_wohnqualitaet == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_wenigGaeste == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_zuVielPersonenaufkommen == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_laerm == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_mietpreis == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_wc == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_medical == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_restaurant == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_waschsalon == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_lagerraum == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_serverraum == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_konferenzraum == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_bank == true)
                {
                    ++script.amountBeschwerden;
                }

                if (script.beschwerde_bunker == true)
                {
                    ++script.amountBeschwerden;
                }

                // Writes the value of GetUnzufriedenheitStatus into every cell of the mySize by
                // myHeight block starting at posX, posY, calling it once per cell. For example,
                // size 2 and height 3 write six cells.
                x = 0;
                while (x < script.mySize)
                {
                    y = 0;
                    while (y < script.myHeight)
                    {
                        script.mapScript_.mapZufriedenheit[posX + x, posY + y] = script.GetUnzufriedenheitStatus();
                        ++y;
                    }

                    ++x;
                }

                // Marks the run finished; returning false ends the coroutine.
                YieldDefault(1);
                return false;
            }

            public BeschwerdenEnumerator(bool instant, objectScript self_)
            {
                instantCheck = instant;
                script = self_;
            }

        }

        public BeschwerdenGenerator(bool instant, objectScript self_)
        {
            instantCheck = instant;
            script = self_;
        }

        /// <summary>
        /// The new enumerator gets the stored instantCheck together with the script.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new BeschwerdenEnumerator(instantCheck, script);
        }

    }

    /// <summary>
    /// Books the room's verkauf amount once and shows it as flying money.
    /// </summary>
    [Serializable]
    internal sealed class VerkaufGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal objectScript script;

        [Serializable]
        internal sealed class VerkaufEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal float moneyX;
            internal float moneyY;
            internal objectScript script;

            public VerkaufEnumerator(objectScript self_)
            {
                script = self_;
            }

            /// <summary>
            /// The money is added on the first call, before any wait. It is therefore booked even
            /// when the room is not visible or is destroyed during the delay. Only the label waits
            /// 0 to 1 seconds, and it is skipped when IsVisible is false. Nothing happens when
            /// verkauf is 0 or less or menuScript_ is missing.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        if (script.verkauf <= 0)
                        {
                            return false;
                        }

                        if (!script.menuScript_)
                        {
                            return false;
                        }

                        script.mS_.AddMoney(script.verkauf, 3);
                        if (!script.IsVisible())
                        {
                            return false;
                        }

                        return Yield(2, new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(0f, 1f)));
                }

                if (!script)
                {
                    return false;
                }

                // The label starts at the room's horizontal centre on its GetY row. For example, x
                // 10 with mySize 4 gives 12.
                moneyX = script.GetX() + script.mySize * 0.5f;
                moneyY = script.GetY();
                script.menuScript_.CreateFlyingMoney(script.verkauf, moneyX, moneyY, UnityEngine.Color.green, 1);
                YieldDefault(1);
                return false;
            }

        }

        public VerkaufGenerator(objectScript self_)
        {
            script = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new VerkaufEnumerator(script);
        }

    }

    /// <summary>
    /// Books a fixed bonus of 50 under the same category argument 3 that sales use, then shows it
    /// the same way.
    /// </summary>
    [Serializable]
    internal sealed class BonusGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal objectScript script;

        [Serializable]
        internal sealed class BonusEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal int betrag;
            internal float moneyX;
            internal float moneyY;
            internal objectScript script;

            /// <summary>
            /// Money is added before the visibility test, so an invisible room still receives the
            /// bonus and merely shows no label.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        betrag = 50;
                        script.mS_.AddMoney(betrag, 3);
                        if (!script.IsVisible())
                        {
                            return false;
                        }

                        return Yield(2, new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(0f, 1f)));
                }

                if (!script)
                {
                    return false;
                }

                moneyX = script.GetX() + script.mySize * 0.5f;
                moneyY = script.GetY();
                script.menuScript_.CreateFlyingMoney(betrag, moneyX, moneyY, UnityEngine.Color.green, 1);
                YieldDefault(1);
                return false;
            }

            public BonusEnumerator(objectScript self_)
            {
                script = self_;
            }

        }

        public BonusGenerator(objectScript self_)
        {
            script = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new BonusEnumerator(script);
        }

    }

    [Serializable]
    internal sealed class ZahlungGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal objectScript script;

        [Serializable]
        internal sealed class ZahlungEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal float betragRoh;
            internal int betrag;
            internal float moneyX;
            internal float moneyY;
            internal objectScript script;

            public ZahlungEnumerator(objectScript self_)
            {
                script = self_;
            }

            /// <summary>
            /// Handles one customer payment. It counts the customer on the room first, so a room
            /// with zahlung of 0 or less still counts a visit, books nothing, and leaves mS_.kunden
            /// unchanged.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        if (script.isRoom != true)
                        {
                            return false;
                        }

                        ++script.kunden;
                        if (script.zahlung <= 0)
                        {
                            return false;
                        }

                        if (!script.menuScript_)
                        {
                            return false;
                        }

                        // Hotels scale the payment by 1 + GetZahlungsBonus before rounding. For
                        // example, zahlung 80 with a bonus of 0.25 gives 100. RoundToInt sends an
                        // exact half to the even neighbour, so 2.5 becomes 2.
                        betragRoh = script.zahlung;
                        if (script.isHotel == true)
                        {
                            betragRoh *= 1f + script.GetZahlungsBonus();
                        }

                        betrag = UnityEngine.Mathf.RoundToInt(betragRoh);
                        // The rounded amount goes into the hourly attraction buffer for every
                        // paying room, not only attractions.
                        script.mS_.stats_attraktion_stunde_buffer = script.mS_.stats_attraktion_stunde_buffer + betrag;
                        // Each room kind books through AddMoney with its own category argument and
                        // reports the amount to AuftragUmsatz. These are separate ifs, so a room
                        // matching several kinds runs each block. Only hotels add to
                        // tagesUmsatzHotel, and only restaurants and attractions raise their own
                        // orders.
                        if (script.isHotel == true)
                        {
                            script.mS_.AddMoney(betrag, 1);
                            script.auftragsS_.AuftragUmsatz(betrag);
                            script.mS_.tagesUmsatzHotel = script.mS_.tagesUmsatzHotel + betrag;
                        }

                        if (script.isRestaurant == true)
                        {
                            script.auftragsS_.AuftragRestaurant();
                            script.mS_.AddMoney(betrag, 2);
                            script.auftragsS_.AuftragUmsatz(betrag);
                        }

                        if (script.IsService() == true)
                        {
                            script.mS_.AddMoney(betrag, 3);
                            script.auftragsS_.AuftragUmsatz(betrag);
                        }

                        if (script.IsAttraktion() == true)
                        {
                            script.auftragsS_.AuftragAttraktion();
                            script.mS_.AddMoney(betrag, 4);
                            script.auftragsS_.AuftragUmsatz(betrag);
                        }

                        // mS_.kunden and the room's umsatz grow only for paid visits. After that,
                        // the label appears after 0 to 1 seconds when the room is visible.
                        ++script.mS_.kunden;
                        script.umsatz = script.umsatz + betrag;
                        if (!script.IsVisible())
                        {
                            return false;
                        }

                        return Yield(2, new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(0f, 1f)));
                }

                if (!script)
                {
                    return false;
                }

                moneyX = script.GetX() + script.mySize * 0.5f;
                moneyY = script.GetY();
                script.menuScript_.CreateFlyingMoney(betrag, moneyX, moneyY, UnityEngine.Color.green, 1);
                YieldDefault(1);
                return false;
            }

        }

        public ZahlungGenerator(objectScript self_)
        {
            script = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new ZahlungEnumerator(script);
        }

    }

    /// <summary>
    /// Display only: shows an amount chosen by the caller as a green flying label, without changing
    /// any money.
    /// </summary>
    [Serializable]
    internal sealed class EinnahmeAnzeigeGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal int betrag;
        internal objectScript script;

        [Serializable]
        internal sealed class EinnahmeAnzeigeEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal float moneyX;
            internal float moneyY;
            internal int betrag;
            internal objectScript script;

            public EinnahmeAnzeigeEnumerator(int i, objectScript self_)
            {
                betrag = i;
                script = self_;
            }

            /// <summary>
            /// Ends at once when the room isn't visible. Otherwise it waits 0 to 1 seconds and
            /// confirms the room still exists before drawing.
            /// </summary>
            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        if (!script.IsVisible())
                        {
                            return false;
                        }

                        return Yield(2, new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(0f, 1f)));
                }

                if (!script)
                {
                    return false;
                }

                moneyX = script.GetX() + script.mySize * 0.5f;
                moneyY = script.GetY();
                script.menuScript_.CreateFlyingMoney(betrag, moneyX, moneyY, UnityEngine.Color.green, 1);
                YieldDefault(1);
                return false;
            }

        }

        public EinnahmeAnzeigeGenerator(int i, objectScript self_)
        {
            betrag = i;
            script = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new EinnahmeAnzeigeEnumerator(betrag, script);
        }

    }

    /// <summary>
    /// Like the income display, but draws the amount in red and passes 2 as the last
    /// CreateFlyingMoney argument instead of 1. It also changes no money.
    /// </summary>
    [Serializable]
    internal sealed class AusgabeAnzeigeGenerator : Boo.Lang.GenericGenerator<UnityEngine.WaitForSeconds>
    {
        internal int betrag;
        internal objectScript script;

        [Serializable]
        internal sealed class AusgabeAnzeigeEnumerator : Boo.Lang.GenericGeneratorEnumerator<UnityEngine.WaitForSeconds>, System.Collections.IEnumerator
        {
            internal float moneyX;
            internal float moneyY;
            internal int betrag;
            internal objectScript script;

            public AusgabeAnzeigeEnumerator(int i, objectScript self_)
            {
                betrag = i;
                script = self_;
            }

            public override bool MoveNext()
            {
                switch (_state)
                {
                    case 1:
                        return false;
                    case 2:
                        break;
                    default:
                        if (!script.IsVisible())
                        {
                            return false;
                        }

                        return Yield(2, new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(0f, 1f)));
                }

                if (!script)
                {
                    return false;
                }

                moneyX = script.GetX() + script.mySize * 0.5f;
                moneyY = script.GetY();
                // The label is centred horizontally on the room, the same way as the income
                // labels.
                script.menuScript_.CreateFlyingMoney(betrag, moneyX, moneyY, UnityEngine.Color.red, 2);
                YieldDefault(1);
                return false;
            }

        }

        public AusgabeAnzeigeGenerator(int i, objectScript self_)
        {
            betrag = i;
            script = self_;
        }

        public override System.Collections.Generic.IEnumerator<UnityEngine.WaitForSeconds> GetEnumerator()
        {
            return new AusgabeAnzeigeEnumerator(betrag, script);
        }

    }

    [Serializable]
    internal sealed partial class UnusedTilesGenerator : Boo.Lang.GenericGenerator<object>
    {
        internal objectScript script;

        [Serializable]
        internal sealed partial class UnusedTilesEnumerator : Boo.Lang.GenericGeneratorEnumerator<object>, System.Collections.IEnumerator
        {
            internal int tileIndex;
            internal objectScript script;

            public UnusedTilesEnumerator(objectScript self_)
            {
                script = self_;
            }
        }

        public UnusedTilesGenerator(objectScript self_)
        {
            script = self_;
        }

        /// <summary>
        /// Builds a new enumerator for the same script on each call.
        /// </summary>
        public override System.Collections.Generic.IEnumerator<object> GetEnumerator()
        {
            return new UnusedTilesEnumerator(script);
        }

    }

}
