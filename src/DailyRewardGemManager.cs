/*
 * Runs a daily gem sale through one slot, with the current offer's index kept in PlayerPrefs. A
 * saved trigger time marks the next reset at 10:00. When it passes, CheckTimer schedules the next
 * reset, raises the notification flag, sets the offer index back to zero and redraws the slot and
 * countdown. Using the slot moves to the next offer, and the index is clamped at the last one.
 * FixedUpdate rechecks the timer every 30 seconds and shows or hides the notification from the
 * saved flag and the popup's visibility.
 */
using UnityEngine;
using System.Globalization;
using System;
using UnityEngine.UI;

public class DailyRewardGemManager : MonoBehaviour {
	public static DailyRewardGemManager instance;
	public DailyRewardGemUI slot;
	public DailyCost[] SaleProducts;
	public GameObject dailyNotification;
	public GameObject dailyRewardPopUp;
	public Text  TimeLeftLabel;
	float LastCheck=3;
	string dailyText=string.Empty;

	/// <summary>
	/// Saved as invariant-culture text so it parses back the same way on any device locale. A
	/// missing or unparsable value gives DateTime.MinValue, which makes CanTrigger true at once.
	/// </summary>
	public static DateTime TriggerTime
	{
		get
		{
			DateTime result;
			
			var converted =
				DateTime.TryParse(
					PlayerPrefs.GetString("PRESENT_DAY_"),
					CultureInfo.InvariantCulture,
					DateTimeStyles.None,
					out result);
			if (converted)
			{
				return result;
			}
			
			return DateTime.MinValue;
		}
		set
		{
			string raw = value.ToString(CultureInfo.InvariantCulture);
			PlayerPrefs.SetString("PRESENT_DAY_", raw);
		}
	}

	private string TimeLeft
	{
		get
		{
			var TimeLeft = TriggerTime - DateTime.Now;
			return TimeLeft.Hours.ToString() + "h " + TimeLeft.Minutes.ToString() + "m";
		}
	}
	
	private bool CanTrigger
	{
		get { return TriggerTime < DateTime.Now; }
	}
	private bool CanNotify
	{
		get {
			if(PlayerPrefs.GetInt("ShowDailyRewardNotification") == 1){
				return true;
			}
			return false; 
		}
	}

	private int CurrentSaleID
	{
		get	{ return PlayerPrefs.GetInt("CURRENTSALEID");}
		set { 	
			// Values past the end are clamped, so once the last offer has been used the slot keeps
			// showing it.
			if(value >= SaleProducts.Length){
				PlayerPrefs.SetInt("CURRENTSALEID", SaleProducts.Length-1);
			}else{
				PlayerPrefs.SetInt("CURRENTSALEID", value);
			}
		}
	}
	
	void Awake()
	{
		instance=this;
		slot.OnExchanged+=SlotUsed;
		DrawStore ();
	}
	
	public void OnEnable()
	{
		CheckTimer ();
		slot.DrawData ();
		dailyText=LanguageWizard.GetGameText (Google2u.Game.rowIds.daily_timer)+" ";
	}
		
	
	public void CheckTimer()
	{
		if (CanTrigger){
			SetDailyRewardFutureData ();
			ResetSales();
			DrawStore();
			DrawTimer();
		}
		
		if (TimeLeftLabel.gameObject.activeInHierarchy){
			DrawTimer();
		}

	}
	
	public void DrawTimer()
	{
		TimeLeftLabel.text=dailyText+TimeLeft;
	}
	
	// reset the time counter
	private void SetDailyRewardFutureData()
	{
		DateTime dt;

		// From 10:00 on, today's reset has already passed, so the next one is tomorrow at 10:00.
		// For example, 09:30 gives today at 10:00, and 14:00 gives tomorrow at 10:00.
		if(System.DateTime.Now.Hour >= 10){
			dt=System.DateTime.Now.AddDays(1);
		}else{
			dt=System.DateTime.Now;
		}


		PlayerPrefs.SetInt("ShowDailyRewardNotification", 1);
		TriggerTime = new DateTime(dt.Year, dt.Month, dt.Day, 10, 0, 0);
	}
	
	
	public void DrawStore()
	{
		slot.SetData (SaleProducts [CurrentSaleID]);
	}
	
	private void SlotUsed(DailyRewardGemUI slot)
	{
		CurrentSaleID++;
		DrawStore ();
	}

	public void ResetSales()
	{
		CurrentSaleID = 0;
	}

	void FixedUpdate()
	{
		// LastCheck starts at 3, so the first check runs about 3 seconds in and then every 30
		// seconds after that.
		if (LastCheck < Time.time) {
			LastCheck=Time.time+30;
			CheckTimer();
		}

		if (CanNotify && !dailyRewardPopUp.activeInHierarchy && !dailyNotification.activeInHierarchy) {
			Debug.Log("CAN SHOW!");
			dailyNotification.SetActive(true);
		}else if(!CanNotify || (CanNotify && dailyRewardPopUp.activeInHierarchy) ){
			if(dailyNotification.activeInHierarchy){
				Debug.Log("DONT SHOW!");
				dailyNotification.SetActive(false);
				PlayerPrefs.SetInt("ShowDailyRewardNotification",0);
			}
		}

		if (TimeLeftLabel.gameObject.activeInHierarchy){
			DrawTimer();
		}  
		Input.GetKeyDown (KeyCode.A);
	}
	
	
}

[Serializable]
public class DailyCost {
	public int CostValue;
	public int ProductValue;
}
