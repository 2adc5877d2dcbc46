using UnityEngine;

public class ItemAchiveDetail : MonoBehaviour {

	public UILabel _LaleName;
	public UILabel _LaleDecription;
	public UILabel _LaleValue;
	public GameObject _BGPass;
	public GameObject _BGNoPass;
	DataCupManager cupListData;

	public void OnDisplayItem(int numitem){
		JSONObject dataAchiveJson = new JSONObject(PlayerPrefEncryption.GetString("000000x17","{\n\t\t\"1\":{\n\t\t\t\"name\":\"Smooth Speed 1\",\n\t\t\t\"decription\":\"Drive 30 seconds without accident\",\n\t\t\t\"value\":30,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"2\":{\n\t\t\t\"name\":\"Smooth Speed 2\",\n\t\t\t\"decription\":\"Drive 60 seconds without accident\",\n\t\t\t\"value\":60,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"3\":{\n\t\t\t\"name\":\"Smooth Speed 3\",\n\t\t\t\"decription\":\"Drive 90 seconds without accident\",\n\t\t\t\"value\":90,\n\t\t\t\"reward\":150,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"4\":{\n\t\t\t\"name\":\"Coin Collector 1\",\n\t\t\t\"decription\":\"Collect 20 coins in game\",\n\t\t\t\"value\":20,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"5\":{\n\t\t\t\"name\":\"I'm The Fastest\",\n\t\t\t\"decription\":\"Passing 20 cars in 1 game\",\n\t\t\t\"value\":20,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"6\":{\n\t\t\t\"name\":\"Long Journey 1\",\n\t\t\t\"decription\":\"Drive 5km without accident in 1 game\",\n\t\t\t\"value\":5,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"7\":{\n\t\t\t\"name\":\"Long Journey 2\",\n\t\t\t\"decription\":\"Drive 7km without accident in 1 game\",\n\t\t\t\"value\":7,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"8\":{\n\t\t\t\"name\":\"Super Driver 1\",\n\t\t\t\"decription\":\"Drive 10km without accident in 1 game\",\n\t\t\t\"value\":10,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"9\":{\n\t\t\t\"name\":\"Super Driver 2\",\n\t\t\t\"decription\":\"Drive 12km without accident in 1 game\",\n\t\t\t\"value\":12,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"10\":{\n\t\t\t\"name\":\"Can't Stop\",\n\t\t\t\"decription\":\"Drive 15km without accident in 1 game\",\n\t\t\t\"value\":15,\n\t\t\t\"reward\":200,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"11\":{\n\t\t\t\"name\":\"Now I Know\",\n\t\t\t\"decription\":\"First accident\",\n\t\t\t\"value\":1,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"12\":{\n\t\t\t\"name\":\"Magnetic\",\n\t\t\t\"decription\":\"Use Magnetic item first time\",\n\t\t\t\"value\":1,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"13\":{\n\t\t\t\"name\":\"No one can see me\",\n\t\t\t\"decription\":\"Use Transparent item first time\",\n\t\t\t\"value\":1,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"14\":{\n\t\t\t\"name\":\"I'm in urgent\",\n\t\t\t\"decription\":\"Use Priority item first time\",\n\t\t\t\"value\":1,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"15\":{\n\t\t\t\"name\":\"Passing Passing\",\n\t\t\t\"decription\":\"Pass 30 cars in 1 game\",\n\t\t\t\"value\":30,\n\t\t\t\"reward\":200,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"16\":{\n\t\t\t\"name\":\"Coin Collector 2\",\n\t\t\t\"decription\":\"Collect 50 coins in game\",\n\t\t\t\"value\":50,\n\t\t\t\"reward\":100,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"17\":{\n\t\t\t\"name\":\"Coin Collector 3\",\n\t\t\t\"decription\":\"Collect 70 coins in game\",\n\t\t\t\"value\":70,\n\t\t\t\"reward\":120,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"18\":{\n\t\t\t\"name\":\"Loyalty\",\n\t\t\t\"decription\":\"Play 20 minutes in total\",\n\t\t\t\"value\":20,\n\t\t\t\"reward\":200,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"19\":{\n\t\t\t\"name\":\"Good Spencer\",\n\t\t\t\"decription\":\"Spend 5000 coin in game\",\n\t\t\t\"value\":5000,\n\t\t\t\"reward\":1000,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"20\":{\n\t\t\t\"name\":\"Coins Loading 1\",\n\t\t\t\"decription\":\"Spend 2$ for coins\",\n\t\t\t\"value\":2,\n\t\t\t\"reward\":2000,\n\t\t\t\"achieved\":0\n\t\t},\n\t\t\"21\":{\n\t\t\t\"name\":\"Coins Loading 2\",\n\t\t\t\"decription\":\"Spend 5$ for coins\",\n\t\t\t\"value\":5,\n\t\t\t\"reward\":5000,\n\t\t\t\"achieved\":0\n\t\t},\n\t}"));

		float achived = 0;
		_LaleName.text = dataAchiveJson[numitem]["name"].str;
		_LaleDecription.text = dataAchiveJson[numitem]["decription"].str;
		_LaleValue.text = dataAchiveJson[numitem]["value"].n.ToString();
 
		achived = dataAchiveJson[numitem]["achieved"].n;
		if(achived == 0)
		{
			_BGNoPass.SetActive(true);
			_BGPass.SetActive(false);
		}
		else
		{
			_BGNoPass.SetActive(false);
			_BGPass.SetActive(true);
		}
	}
	void Update () {
	}
}
