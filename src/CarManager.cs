/*
 * Runs the car selection screen: it cycles through five cars, shows the chosen car's 3D model and
 * four stat bars, and switches between a Play and a Buy button from ownership flags kept in
 * encrypted player prefs. Paging and buying update id_car and the stored selected car. Prices come
 * from the CarListData that DisplayCar creates, so DisplayCar must run before any price lookup.
 * Play hands control to the game mode panel.
 */
using UnityEngine;

public class CarManager : MonoBehaviour {
	[SerializeField] private GameObject _storeScene;
	[SerializeField] private GameObject _shopScene;
	[SerializeField] private GameObject _GameMode;
	[SerializeField] private UILabel _priceName;
	[SerializeField] private GameObject _BtnPlay;
	[SerializeField] private GameObject _BtnBuy;
	[SerializeField] private GameObject _Camera3D;

	//speed
	public GameObject[] inCreaseEnable;
	public GameObject[] inCreaseDisable;

	//maxSpeed
	public GameObject[] maxSpeedEna;
	public GameObject[] maxSpeedDis;

	//Brake
	public GameObject[] brakeEna;
	public GameObject[] brakeDis;

	//Stability
	public GameObject[] stabilityEna;
	public GameObject[] stabilityDis;

	//3dcar
	public GameObject[] car3D;

	public string[] carBuy;

	/// <summary>
	/// Created anew by every DisplayCar call. DisplayBtnPlayOrBuy and OnClickBtnBuy read prices
	/// from it, so it stays null until DisplayCar has run once.
	/// </summary>
	private CarListData carListData;
	private int id_car;

	[SerializeField] private GameObject _PopUpConfirmManager;
	[SerializeField] private SoundBuySuccess _SoundSuccess;

	// Use this for initialization
	void Start () {
		// The first car is marked owned on every start, so it always shows Play.
		PlayerPrefEncryption.SetString (Define.CAR1, "yes");
		// DisplayCar runs first because it creates carListData, which DisplayBtnPlayOrBuy needs to
		// show the price of an unowned car.
		DisplayCar (0);
		DisplayBtnPlayOrBuy (0);  
		id_car = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// Displaies the Buy or Play button.
	/// </summary>
	/// <param name="idCar">Identifier car > example: idCar=0 (Diablo), idCar=1(Ssteam)...</param>
	private void DisplayBtnPlayOrBuy(int idCar)
	{
		// Flags are reread from storage on every call, so a purchase made since the last call is
		// seen. carBuy needs at least five slots.
		carBuy [0] = PlayerPrefEncryption.GetString (Define.CAR1);
		carBuy [1] = PlayerPrefEncryption.GetString (Define.CAR2);
		carBuy [2] = PlayerPrefEncryption.GetString (Define.CAR3);
		carBuy [3] = PlayerPrefEncryption.GetString (Define.CAR4);
		carBuy [4] = PlayerPrefEncryption.GetString (Define.CAR5);

		// An empty string or "no" counts as not owned; any other stored value counts as owned.
		if (carBuy [idCar].Equals (string.Empty)||carBuy[idCar].Equals("no")) 
		{
			// chua mua xe 
			_BtnBuy.SetActive (true); 
			int tempPrice = carListData.GetCarData (idCar).price;
			_priceName.text = tempPrice.ToString ();
			_BtnPlay.SetActive (false);
		} 
		else 
		{
			// ddax mua xe
			_BtnBuy.SetActive (false);
			_BtnPlay.SetActive (true);
		}

	}

	private void ClickBtnPlay()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton> ().SoundClickButton ();
		_storeScene.SetActive (false);
		_Camera3D.SetActive (false);
		_GameMode.SetActive (true);
		// Storing the index and setting clickBtnPlayFrom to 0 lets GameModeManager's Back button
		// return to this car screen rather than the item screen.
		PlayerPrefEncryption.SetString (Define.IDCAR,id_car.ToString());
		//0 = men bt trong class hay mode , 1= men bt trong phan shop
		_storeScene.GetComponent<StoreManager> ().clickBtnPlayFrom = 0;
	}

	private void OnClickBtnNext()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton>().SoundClickButton ();
		// Indices run from 0 to 4 and wrap, so pressing Next on car 4 goes back to car 0.
		if (id_car < 4) 
		{
			id_car++;
			PlayerPrefEncryption.SetString (Define.IDCAR,id_car.ToString());
			DisplayCar (id_car);
			DisplayBtnPlayOrBuy (id_car);
		} 
		else if (id_car == 4) 
		{
			id_car = 0;
			PlayerPrefEncryption.SetString (Define.IDCAR,id_car.ToString());
			DisplayCar (id_car);
			DisplayBtnPlayOrBuy (id_car);
		}	
	}

	private void OnClickBtnPreview()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton>().SoundClickButton ();
		// Mirrors Next, so from car 0 the index wraps to 4.
		if (id_car > 0) {
			id_car--;
			PlayerPrefEncryption.SetString (Define.IDCAR,id_car.ToString());
			DisplayCar (id_car);
			DisplayBtnPlayOrBuy (id_car);
		} 
		else if (id_car == 0) {
			id_car = 4;
			PlayerPrefEncryption.SetString (Define.IDCAR,id_car.ToString());
			DisplayCar (id_car);
			DisplayBtnPlayOrBuy (id_car);
		}
	}

	private void OnClickBtnBuy()
	{
		GameObject.Find ("SoundButton").GetComponent<SoundButton>().SoundClickButton ();
		// The price comes from the carListData built for the car now shown. For example, 1000
		// coins and a price of 700 leave 300 saved back.
		int coinBalance = PlayerPrefEncryption.GetInt (Define.COIN);
		int tempPrice = carListData.GetCarData (id_car).price;
		if (coinBalance>=tempPrice) 
		{
			_SoundSuccess.SoundSuccess();
			coinBalance = coinBalance - tempPrice;
			// ghi lai so tien trong tai khoan
			PlayerPrefEncryption.SetInt (Define.COIN,coinBalance);
			// ghi nhan car mua
			if (id_car==0) 
			{
				PlayerPrefEncryption.SetString (Define.CAR1, "yes");
			}
			if (id_car==1) 
			{
				PlayerPrefEncryption.SetString (Define.CAR2, "yes");
			}
			if (id_car==2) 
			{
				PlayerPrefEncryption.SetString (Define.CAR3, "yes");
			}

			if (id_car==3) 
			{
				PlayerPrefEncryption.SetString (Define.CAR4, "yes");
			}
			if (id_car==4) 
			{
				PlayerPrefEncryption.SetString (Define.CAR5, "yes");
			}
			// The buttons are switched here directly; the stored flag makes DisplayBtnPlayOrBuy
			// show Play for this car on later visits.
			_BtnBuy.SetActive (false);
			_BtnPlay.SetActive (true);
		}
		else
		{
			// With too few coins, coins and flags stay unchanged, the 3D camera is hidden and the
			// confirm popup is shown.
			_Camera3D.SetActive (false);
			_PopUpConfirmManager.SetActive (true);
		}
	}

	/// <summary>
	/// Displaies the car.
	/// idCar = 0 >>>> Diablo,
	/// idCar = 1 >>>> S-Steam,
	/// idCar = 2 >>>> Aston,
	/// idCar = 3 >>>> Lamborghini,
	/// idCar = 4 >>>> Mazeratti.
	/// </summary>
	/// <param name="idCar">Identifier car.</param>
	private void DisplayCar(int idCar)
	{
		//lay thuoc nh tin tu CarListData
		carListData = new CarListData ();

		int tempSpeed = carListData.GetCarData (idCar).inCreaseSpeed;
		int tempMaxSpeed = carListData.GetCarData (idCar).maxSpeed;
		int tempStability = carListData.GetCarData (idCar).stability;
		int temBrake = carListData.GetCarData (idCar).brake;

		//hien thi car 3D
		for (int i=0; i<5; i++) 
		{
			// Exactly one of the five models is active, so car3D needs five entries.
			if (i == idCar)
				car3D [i].SetActive (true);
			else
				car3D [i].SetActive (false);
		}

		//hien thi speed
		for (int i = 0; i < tempSpeed; i++) 
		{
			// Each stat is drawn as five slots: the first N show the enabled marker and the rest
			// show the disabled one. For example, speed 3 lights slots 0 to 2 and dims 3 and 4.
			// The stats are used as counts from 0 to 5, and the same pattern repeats for each stat
			// below.
			inCreaseEnable [i].SetActive (true);
			inCreaseDisable [i].SetActive (false);
		}
		for (int i = tempSpeed; i < 5; i++) 
		{
			inCreaseEnable [i].SetActive (false);
			inCreaseDisable [i].SetActive (true);
		}

		//hien thi maxSpeed
		for (int i = 0; i < tempMaxSpeed; i++) 
		{
			maxSpeedEna [i].SetActive (true);
			maxSpeedDis [i].SetActive (false);
		}
		for (int i = tempMaxSpeed; i < 5; i++) 
		{
			maxSpeedEna [i].SetActive (false);
			maxSpeedDis [i].SetActive (true);
		}

		//hien thi tempStability
		for (int i = 0; i < tempStability; i++) 
		{
			stabilityEna [i].SetActive (true);
			stabilityDis [i].SetActive (false);
		}
		for (int i = tempStability; i < 5; i++) 
		{
			stabilityEna [i].SetActive (false);
			stabilityDis [i].SetActive (true);
		}

		//hien thi temBrake
		for (int i = 0; i < temBrake; i++) 
		{
			brakeEna [i].SetActive (true);
			brakeDis [i].SetActive (false);
		}
		for (int i = temBrake; i < 5; i++) 
		{
			brakeEna [i].SetActive (false);
			brakeDis [i].SetActive (true);
		}
	}
}
