using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public partial class menuScript : MonoBehaviour
{
	[Serializable]
	internal sealed class LevelUpGenerator : GenericGenerator<object>
	{
		internal menuScript self;

		public LevelUpGenerator(menuScript self_)
		{
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new LevelUpEnumerator(self);
		}

		[Serializable]
		internal sealed class LevelUpEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal menuScript self;

			public LevelUpEnumerator(menuScript self_)
			{
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						self.guiObjects[93].SetActive(true);
						if (self.mS_.xp_newLevel)
						{
							self.guiObjects[95].SetActive(true);
							self.guiObjects[94].SetActive(false);
							self.guiObjects[350].SetActive(true);
							self.guiObjects[349].GetComponent<Text>().text = "+ $" + self.mS_.GetMoney((long)self.mS_.levelUpMoney);
						}
						else
						{
							self.guiObjects[95].SetActive(false);
							self.guiObjects[94].SetActive(true);
							self.guiObjects[350].SetActive(false);
						}
						YieldDefault(1);
						return false;
					default:
						self.guiObjects[93].SetActive(false);
						return YieldDefault(2);
				}
			}
		}
	}

	[Serializable]
	internal sealed class WeekdayGenerator : GenericGenerator<object>
	{
		internal menuScript self;

		public WeekdayGenerator(menuScript self_)
		{
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new WeekdayEnumerator(self);
		}

		[Serializable]
		internal sealed class WeekdayEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal menuScript self;

			public WeekdayEnumerator(menuScript self_)
			{
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						self.guiObjects[285].SetActive(true);
						self.guiObjects[286].GetComponent<Text>().text = self.mS_.GetWochentag(false);
						YieldDefault(1);
						return false;
					default:
						self.guiObjects[285].SetActive(false);
						return YieldDefault(2);
				}
			}
		}
	}

	[Serializable]
	internal sealed class RewardGenerator : GenericGenerator<object>
	{
		internal string caption;

		internal int xp;

		internal int money;

		internal menuScript self;

		public RewardGenerator(string caption_, int xp_, int money_, menuScript self_)
		{
			caption = caption_;
			xp = xp_;
			money = money_;
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new RewardEnumerator(caption, xp, money, self);
		}

		[Serializable]
		internal sealed class RewardEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal string caption;

			internal int xp;

			internal int money;

			internal menuScript self;

			public RewardEnumerator(string caption_, int xp_, int money_, menuScript self_)
			{
				caption = caption_;
				xp = xp_;
				money = money_;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						self.guiObjects[193].SetActive(true);
						self.guiObjects[194].GetComponent<Text>().text = caption;
						self.guiObjects[195].GetComponent<Text>().text = self.mS_.GetMoney((long)xp);
						self.guiObjects[354].GetComponent<Text>().text = self.mS_.GetMoney((long)money);
						YieldDefault(1);
						return false;
					default:
						self.guiObjects[193].SetActive(false);
						return YieldDefault(2);
				}
			}
		}
	}

	[Serializable]
	internal sealed class RentGenerator : GenericGenerator<object>
	{
		internal int rent;

		internal menuScript self;

		public RentGenerator(int rent_, menuScript self_)
		{
			rent = rent_;
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new RentEnumerator(rent, self);
		}

		[Serializable]
		internal sealed class RentEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal float bonus;

			internal string bonusText;

			internal int rent;

			internal menuScript self;

			public RentEnumerator(int rent_, menuScript self_)
			{
				rent = rent_;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						self.guiObjects[43].SetActive(true);
						self.guiObjects[43].transform.Find("Text_MieteMessage").GetComponent<Text>().text = "$" + self.mS_.GetMoney((long)rent);
						bonus = rent * (self.mS_.SKILL_GetBonusMietePercent() * 0.01f);
						bonusText = self.tS_.text[190];
						bonusText = bonusText.Replace("<NUM>", Mathf.RoundToInt(self.mS_.SKILL_GetBonusMietePercent()).ToString() + "%");
						self.guiObjects[43].transform.Find("Text_MieteBonus").GetComponent<Text>().text = bonusText + " $" + self.mS_.GetMoney((long)bonus);
						self.mS_.money += Mathf.RoundToInt(bonus);
						YieldDefault(1);
						return false;
					default:
						self.guiObjects[43].SetActive(false);
						return YieldDefault(2);
				}
			}
		}
	}

	[Serializable]
	internal sealed class CustomerRevenueGenerator : GenericGenerator<object>
	{
		internal int revenue;

		internal menuScript self;

		public CustomerRevenueGenerator(int revenue_, menuScript self_)
		{
			revenue = revenue_;
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new CustomerRevenueEnumerator(revenue, self);
		}

		[Serializable]
		internal sealed class CustomerRevenueEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal int revenue;

			internal menuScript self;

			public CustomerRevenueEnumerator(int revenue_, menuScript self_)
			{
				revenue = revenue_;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						self.guiObjects[81].SetActive(true);
						self.guiObjects[81].transform.Find("Text_KundenUmsatzMessage").GetComponent<Text>().text = "$" + self.mS_.GetMoney((long)revenue);
						YieldDefault(1);
						return false;
					default:
						self.guiObjects[81].SetActive(false);
						return YieldDefault(2);
				}
			}
		}
	}

	[Serializable]
	internal sealed class UpkeepGenerator : GenericGenerator<object>
	{
		internal int costs;

		internal menuScript self;

		public UpkeepGenerator(int costs_, menuScript self_)
		{
			costs = costs_;
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new UpkeepEnumerator(costs, self);
		}

		[Serializable]
		internal sealed class UpkeepEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal int costs;

			internal menuScript self;

			public UpkeepEnumerator(int costs_, menuScript self_)
			{
				costs = costs_;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						self.guiObjects[44].SetActive(true);
						self.guiObjects[44].transform.Find("Text_UntKostenMessage").GetComponent<Text>().text = "$" + self.mS_.GetMoney((long)costs);
						YieldDefault(1);
						return false;
					default:
						self.guiObjects[44].SetActive(false);
						return YieldDefault(2);
				}
			}
		}
	}

	[Serializable]
	internal sealed class AmountMessageGenerator : GenericGenerator<object>
	{
		internal int amount;

		internal menuScript self;

		public AmountMessageGenerator(int amount_, menuScript self_)
		{
			amount = amount_;
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new AmountMessageEnumerator(amount, self);
		}

		[Serializable]
		internal sealed class AmountMessageEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal int amount;

			internal menuScript self;

			public AmountMessageEnumerator(int amount_, menuScript self_)
			{
				amount = amount_;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						self.guiObjects[299].SetActive(true);
						self.guiObjects[299].transform.Find("Text_Num").GetComponent<Text>().text = "$" + self.mS_.GetMoney((long)amount);
						YieldDefault(1);
						return false;
					default:
						self.guiObjects[299].SetActive(false);
						return YieldDefault(2);
				}
			}
		}
	}

	[Serializable]
	internal sealed class EventGenerator : GenericGenerator<object>
	{
		internal int eventId;

		internal menuScript self;

		public EventGenerator(int eventId_, menuScript self_)
		{
			eventId = eventId_;
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new EventEnumerator(eventId, self);
		}

		[Serializable]
		internal sealed class EventEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			private static readonly int[] eventTextIds = { 172, 211, 285, 330, 331, 355, 492, 493 };

			internal int selected;

			internal int eventId;

			internal menuScript self;

			public EventEnumerator(int eventId_, menuScript self_)
			{
				eventId = eventId_;
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						self.guiObjects[82].SetActive(true);
						selected = eventId;
						if (selected >= 0 && selected < eventTextIds.Length)
						{
							string eventText = self.tS_.text[eventTextIds[selected]];
							self.guiObjects[82].transform.Find("Text_Event").GetComponent<Text>().text = eventText;
							self.guiObjects[263].GetComponent<tooltipScript>().c = eventText + "\n\n" + "►" + self.tS_.text[329];
							self.guiObjects[83].GetComponent<Image>().sprite = self.eventTextures[selected];
						}
						YieldDefault(1);
						return false;
					default:
						self.PlaySound(14, false);
						self.guiObjects[82].SetActive(false);
						return YieldDefault(2);
				}
			}
		}
	}

	[Serializable]
	internal sealed class ScrollViewGenerator : GenericGenerator<object>
	{
		internal GameObject scrollView;

		internal GameObject menu;

		internal int function;

		internal menuScript self;

		public ScrollViewGenerator(GameObject b_scrollView_, GameObject b_menu_, int function_, menuScript self_)
		{
			scrollView = b_scrollView_;
			menu = b_menu_;
			function = function_;
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new ScrollViewEnumerator(scrollView, menu, function, self);
		}

		[Serializable]
		internal sealed class ScrollViewEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal int selectedFunction;

			internal GameObject scrollView;

			internal GameObject menu;

			internal int function;

			internal menuScript self;

			public ScrollViewEnumerator(GameObject b_scrollView_, GameObject b_menu_, int function_, menuScript self_)
			{
				scrollView = b_scrollView_;
				menu = b_menu_;
				function = function_;
				self = self_;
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
						scrollView.SetActive(false);
						break;
				}
				if (menu.GetComponent<Animation>().isPlaying)
				{
					return YieldDefault(2);
				}
				scrollView.SetActive(true);
				selectedFunction = function;
				if (selectedFunction == 0)
				{
					self.StartCoroutine(self.Create_PersonenButton());
				}
				else if (selectedFunction == 1)
				{
					self.StartCoroutine(self.Create_RoomButton());
				}
				else if (selectedFunction == 2)
				{
					self.StartCoroutine(self.Create_TransportButton());
				}
				YieldDefault(1);
				return false;
			}
		}
	}

	public IEnumerator Create_RoomButton() { return new RoomButtonGenerator(this).GetEnumerator(); }
	[Serializable]
	internal sealed class RoomButtonGenerator : GenericGenerator<object>
	{
		internal menuScript self;

		public RoomButtonGenerator(menuScript self_)
		{
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new RoomButtonEnumerator(self);
		}

		[Serializable]
		internal sealed class RoomButtonEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal int count;

			internal int index;

			internal GameObject button;

			internal roomButtonEmptyScript buttonScript;

			internal menuScript self;

			public RoomButtonEnumerator(menuScript self_)
			{
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						index++;
						break;
					default:
						self.arrRoomsButtons = new UnityScript.Lang.Array();
						count = 0;
						index = 0;
						break;
				}
				for (; index < self.mapScript_.arrayObjectScripts.Length; index++)
				{
					if (!self.guiObjects[315].activeSelf)
					{
						return false;
					}
					var room = self.mapScript_.arrayObjectScripts[index];
					if (room != null && !room.isSand && !room.isLobby && !room.isFloor && !room.isBruecke && !room.isSkyLobby && !room.IsTransport())
					{
						count++;
						button = UnityEngine.Object.Instantiate<GameObject>(self.guiPrefabs[5], self.guiObjects[326].transform);
						if (room.favorite)
						{
							button.transform.SetSiblingIndex(0);
						}
						else if (!(room.zustand > 0))
						{
							button.transform.SetSiblingIndex(0);
						}
						else if (room.miete > 0 && room.mieterID <= -1)
						{
							button.transform.SetSiblingIndex(0);
						}
						else if (room.keinStrom || room.keinWasser || room.keinMultimedia)
						{
							button.transform.SetSiblingIndex(0);
						}
						buttonScript = button.GetComponent<roomButtonEmptyScript>();
						buttonScript.mS_ = self.mS_;
						buttonScript.menuS_ = self;
						buttonScript.objectScript_ = room;
						self.arrRoomsButtons.Add(buttonScript);
						if (count > 300)
						{
							count = 0;
							return YieldDefault(2);
						}
					}
				}
				self.guiObjects[320].GetComponent<Button>().interactable = true;
				self.guiObjects[321].GetComponent<Button>().interactable = true;
				self.guiObjects[322].GetComponent<Button>().interactable = true;
				self.guiObjects[323].GetComponent<Button>().interactable = true;
				self.guiObjects[332].GetComponent<Button>().interactable = true;
				self.guiObjects[333].GetComponent<Button>().interactable = true;
				self.guiObjects[334].GetComponent<Button>().interactable = true;
				self.guiObjects[335].GetComponent<Button>().interactable = true;
				self.guiObjects[468].GetComponent<Button>().interactable = true;
				YieldDefault(1);
				return false;
			}
		}
	}

	public IEnumerator Create_TransportButton() { return new TransportButtonGenerator(this).GetEnumerator(); }
	[Serializable]
	internal sealed class TransportButtonGenerator : GenericGenerator<object>
	{
		internal menuScript self;

		public TransportButtonGenerator(menuScript self_)
		{
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new TransportButtonEnumerator(self);
		}

		[Serializable]
		internal sealed class TransportButtonEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal int count;

			internal int index;

			internal GameObject button;

			internal transportButtonEmptyScript buttonScript;

			internal menuScript self;

			public TransportButtonEnumerator(menuScript self_)
			{
				self = self_;
			}

			public override bool MoveNext()
			{
				switch (_state)
				{
					case 1:
						return false;
					case 2:
						index++;
						break;
					default:
						self.arrTransportButtons = new UnityScript.Lang.Array();
						count = 0;
						index = 0;
						break;
				}
				for (; index < self.mapScript_.arrayObjectScripts.Length; index++)
				{
					if (!self.guiObjects[29].activeSelf)
					{
						return false;
					}
					var transport = self.mapScript_.arrayObjectScripts[index];
					if (transport != null && transport.IsTransport())
					{
						if (transport.isTreppe || transport.isLift && !self.mapScript_.IsIDLift(self.mapScript_.mapTypTransport[transport.GetX(), transport.GetY() - 1]))
						{
							count++;
							button = UnityEngine.Object.Instantiate<GameObject>(self.guiPrefabs[7], self.guiObjects[436].transform);
							if (transport.evacTreppe)
							{
								button.transform.SetSiblingIndex(0);
							}
							buttonScript = button.GetComponent<transportButtonEmptyScript>();
							buttonScript.mS_ = self.mS_;
							buttonScript.menuS_ = self;
							buttonScript.objectScript_ = transport;
							self.arrTransportButtons.Add(buttonScript);
							if (count > 300)
							{
								count = 0;
								return YieldDefault(2);
							}
						}
					}
				}
				self.guiObjects[432].GetComponent<Button>().interactable = true;
				self.guiObjects[433].GetComponent<Button>().interactable = true;
				self.guiObjects[437].GetComponent<Button>().interactable = true;
				YieldDefault(1);
				return false;
			}
		}
	}

#if PERSONEN_BUTTON_GENERATOR
	[Serializable]
	internal sealed partial class PersonenButtonGenerator : GenericGenerator<object>
	{
		internal menuScript self;

		public PersonenButtonGenerator(menuScript self_)
		{
			self = self_;
		}

		public override IEnumerator<object> GetEnumerator()
		{
			return new PersonenButtonEnumerator(self);
		}

		[Serializable]
		internal sealed partial class PersonenButtonEnumerator : GenericGeneratorEnumerator<object>, IEnumerator
		{
			internal int count;

			internal int index;

			internal GameObject button;

			internal personenButtonEmptyScript buttonScript;

			internal menuScript self;

			public PersonenButtonEnumerator(menuScript self_)
			{
				self = self_;
			}
		}
	}
#endif
}
