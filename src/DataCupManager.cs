/*
 * Builds a fixed, in-memory catalogue of seventeen achievement cups, with ids 0 to 16, each
 * holding a name, a description and a value. Cups are looked up by id. The constructor fills
 * cupList through SetCupData, so a new instance can be queried at once. GetCupData then scans that
 * list. Nothing here is read from or written to storage, and each instance builds its own separate
 * list.
 */
using UnityEngine;
using System.Collections.Generic;

public class DataCupManager
{
	/// <summary>
	/// Plain record for one cup. Across the entries set here, value runs from 100 to 250.
	/// </summary>
	public class CupData
	{
		public int idDataCup;
		public string name;
		public string decription;
		public int value;
	}

	/// <summary>
	/// Public and mutable, so callers can add or remove entries. GetCupData searches whatever the
	/// list holds at call time.
	/// </summary>
	public List<CupData> cupList;

	public DataCupManager()
	{
		// The list must exist before SetCupData runs, because SetCupData only appends to it.
		cupList = new List<CupData>();
		SetCupData();
	}

	/// <summary>
	/// Appends entries in id order, so right after construction each cup's idDataCup equals its
	/// index in cupList; for example, cupList[9] is id 9. GetCupData does not rely on this match
	/// because it searches by id. The match holds only while the list is left unchanged.
	/// </summary>
	private void SetCupData(){

		CupData smooth1 = new CupData();
		smooth1.idDataCup = 0;
		smooth1.name = "Smooth Speed 1";
		smooth1.decription = "Drive 30 seconds without accident";
		smooth1.value = 100;
		
		cupList.Add(smooth1);

		CupData smooth2 = new CupData();
		smooth2.idDataCup = 1;
		smooth2.name = "Smooth Speed 2";
		smooth2.decription = "Drive 60 seconds without accident";
		smooth2.value = 100;
		
		cupList.Add(smooth2);

		CupData smooth3 = new CupData();
		smooth3.idDataCup = 2;
		smooth3.name = "Smooth Speed 3";
		smooth3.decription = "Drive 90 seconds without accident";
		smooth3.value = 150;
		
		cupList.Add(smooth3);

		CupData coin1 = new CupData();
		coin1.idDataCup = 3;
		coin1.name = "Coin Collector 1";
		coin1.decription = "Collect 20 coins in game";
		coin1.value = 100;
		
		cupList.Add(coin1);

		CupData fastest = new CupData();
		fastest.idDataCup = 4;
		fastest.name = "I'm The Fastest";
		fastest.decription = "Passing 20 cars in 1 game";
		fastest.value = 100;
		
		cupList.Add(fastest);

		CupData longjourney = new CupData();
		longjourney.idDataCup = 5;
		longjourney.name = "Long Journey 1";
		longjourney.decription = "Drive 5km without accident in 1 game";
		longjourney.value = 100;
		
		cupList.Add(longjourney);

		CupData longjourney2 = new CupData();
		longjourney2.idDataCup = 6;
		longjourney2.name = "Long Journey 2";
		longjourney2.decription = "Drive 7km without accident in 1 game";
		longjourney2.value = 100;
		
		cupList.Add(longjourney2);

		CupData superdriver = new CupData();
		superdriver.idDataCup = 7;
		superdriver.name = "Super Driver 1";
		superdriver.decription = "Drive 10km without accident in 1 game";
		superdriver.value = 100;
		
		cupList.Add(superdriver);

		CupData superdriver2 = new CupData();
		superdriver2.idDataCup = 8;
		superdriver2.name = "Super Driver 2";
		superdriver2.decription = "Drive 12km without accident in 1 game";
		superdriver2.value = 100;
		
		cupList.Add(superdriver2);

		CupData stopcan = new CupData();
		stopcan.idDataCup = 9;
		stopcan.name = "Can't Stop";
		stopcan.decription = "Drive 15km without accident in 1 game";
		// Can't Stop and Passing Passing are worth 200, and Coin Collector 2 and 3 are worth 250.
		// Smooth Speed 3 is worth 150, and every other cup is worth 100.
		stopcan.value = 200;
		
		cupList.Add(stopcan);

		CupData firstacc = new CupData();
		firstacc.idDataCup = 10;
		firstacc.name = "Now I Know";
		firstacc.decription = "First accident";
		firstacc.value = 100;
		
		cupList.Add(firstacc);

		CupData itemmagnetic = new CupData();
		itemmagnetic.idDataCup = 11;
		itemmagnetic.name = "Magnetic";
		itemmagnetic.decription = "Use Magnetic item first time";
		itemmagnetic.value = 100;
		
		cupList.Add(itemmagnetic);

		CupData itemtransparent = new CupData();
		itemtransparent.idDataCup = 12;
		itemtransparent.name = "No one can see me";
		itemtransparent.decription = "Use Transparent item first time";
		itemtransparent.value = 100;
		
		cupList.Add(itemtransparent);

		CupData itempriority = new CupData();
		itempriority.idDataCup = 13;
		itempriority.name = "I'm in urgent";
		itempriority.decription = "Use Priority item first time";
		itempriority.value = 100;
		
		cupList.Add(itempriority);

		CupData passingpassing = new CupData();
		passingpassing.idDataCup = 14;
		passingpassing.name = "Passing Passing";
		passingpassing.decription = "Pass 30 cars in 1 game";
		passingpassing.value = 200;
		
		cupList.Add(passingpassing);

		CupData coin2 = new CupData();
		coin2.idDataCup = 15;
		coin2.name = "Coin Collector 2";
		coin2.decription = "Collect 50 coins in game";
		coin2.value = 250;
		
		cupList.Add(coin2);

		CupData coin3 = new CupData();
		coin3.idDataCup = 16;
		coin3.name = "Coin Collector 3";
		coin3.decription = "Collect 70 coins";
		coin3.value = 250;
		
		cupList.Add(coin3);
	
	}

	/// <summary>
	/// Linear search that returns the first entry whose idDataCup matches. Ids outside 0 to 16,
	/// such as -1 or 17, return null, so callers must check the result. If ids are ever duplicated,
	/// the earliest entry added wins.
	/// </summary>
	public CupData GetCupData(int _idCup){
		foreach(CupData cup in cupList){
			if(cup.idDataCup == _idCup){
				return cup;
			}
		}
		return null;
	}
}
