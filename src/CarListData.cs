using System.Collections.Generic;

/// <summary>
/// Car list data.
/// </summary>
public class CarListData
{
	private List<CarData> carList;
	/// <summary>
	/// Initializes a new instance of the <see cref="CarListData"/> class.
	/// </summary>
	public CarListData()
	{
		carList=new List<CarData>();
		SetCarData();
	}
	
	private void SetCarData()
	{
		CarData car1=new CarData();
		car1.id=0;
		car1.inCreaseSpeed=1;
		car1.maxSpeed=1;
		car1.brake=1;
		car1.stability=1;
		car1.price=0;
		
		car1.turnFactor=30;
		car1.timeSpeedUpFactor=0.1f;
		car1.timeSpeedDownFactor=0.03f;
		
		carList.Add(car1);
		
		
		CarData car2=new CarData();
		car2.id=1;
		car2.inCreaseSpeed=2;
		car2.maxSpeed=3;
		car2.brake=2;
		car2.stability=2;
		car2.price=6000;
		
		car2.turnFactor=30;
		car2.timeSpeedUpFactor=0.1f;
		car2.timeSpeedDownFactor=0.03f;
		
		carList.Add(car2);
		
		
		CarData car3=new CarData();
		car3.id=2;
		car3.inCreaseSpeed=2;
		car3.maxSpeed=3;
		car3.brake=3;
		car3.stability=2;
		car3.price=15000;
		
		car3.turnFactor=38;
		car3.timeSpeedUpFactor=0.1f;
		car3.timeSpeedDownFactor=0.025f;
		
		carList.Add(car3);
		
		
		CarData car4=new CarData();
		car4.id=3;
		car4.inCreaseSpeed=3;
		car4.maxSpeed=5;
		car4.brake=2;
		car4.stability=3;
		car4.price=30000;
		
		car4.turnFactor=41;
		car4.timeSpeedUpFactor=0.05f;
		car4.timeSpeedDownFactor=0.02f;
		
		carList.Add(car4);
		
		CarData car5=new CarData();
		car5.id=4;
		car5.inCreaseSpeed=4;
		car5.maxSpeed=4;
		car5.brake=3;
		car5.stability=3;
		car5.price=60000;
		
		car5.turnFactor=44;
		car5.timeSpeedUpFactor=0.03f;
		car5.timeSpeedDownFactor=0.01f;
		
		carList.Add(car5);
		
		
	}
	
	/// <summary>
	/// Gets the car data.
	/// </summary>
	/// <returns>The car data, or <c>null</c> if none has the identifier.</returns>
	/// <param name="_id">Identifier.</param>
	public CarData GetCarData(int _id)
	{
		foreach(CarData temp in carList)
		{
			if(temp.id==_id)
			{
				return temp;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Car data.
	/// </summary>
	public class CarData
	{
		public int id;
		
		public int inCreaseSpeed;
		/// <summary>
		/// The max speed.
		/// </summary>
		public int maxSpeed;
		
		/// <summary>
		/// The brake.
		/// </summary>
		public int brake;
		
		/// <summary>
		/// The stability.
		/// </summary>
		public int stability;
		
		public int price;
		
		public float turnFactor;
		public float timeSpeedUpFactor;
		public float timeSpeedDownFactor;
	}
}
