/*
 * Holds one Car per GameData.carNames entry and a current car that GetNextCar and GetPreCar step
 * through, wrapping at both ends. A Car takes its price and level-0 stats from its row of
 * GameData.cars. Its colour, lock and upgrade levels live in PlayerPrefs under keys built from its
 * id.
 */
using System.Collections.Generic;
using UnityEngine;

public class CarManager
{
    public static CarManager Instance = new CarManager();
    public List<Car> cars = new List<Car>();
    public Car currentCar;
    public Color currentColor;

    public CarManager()
    {
        for (int i = 0; i < GameData.carNames.Length; i++)
        {
            cars.Add(new Car(i));
        }
        currentCar = cars[0];
    }

    public Car GetNextCar()
    {
        // Ids equal list indexes because the constructor adds cars in id order; with four cars, id
        // 3 steps to 0.
        currentCar = cars[(currentCar.id + 1) % cars.Count];
        return currentCar;
    }

    public Car GetPreCar()
    {
        // Adding Count keeps the left operand non-negative: from id 0, (0 + 4 - 1) % 4 is 3.
        currentCar = cars[(currentCar.id + cars.Count - 1) % cars.Count];
        return currentCar;
    }
}

/// <summary>
/// A car of GameData's table. Its colour, lock and upgrade levels live in PlayerPrefs; only car 0
/// starts unlocked.
/// </summary>
public class Car
{
    public int id;
    public string name;
    public int price;
    public CarLevel carLevel;

    public Car(int id)
    {
        this.id = id;
        name = GameData.carNames[id];
        // The class follows the row, so car 0 is (CarLevel)0.
        carLevel = (CarLevel)id;
        price = GameData.cars[id, 0];
    }

    public Color color
    {
        get { return PreviewLabs.PlayerPrefs.GetColor("STR_COLOR" + id, Color.white); }
        set { PreviewLabs.PlayerPrefs.SetColor("STR_COLOR" + id, value); }
    }

    public bool Locked
    {
        // With no stored value, car 0 reads as unlocked and every other car as locked.
        get { return PreviewLabs.PlayerPrefs.GetInt(Key("Locked"), id == 0 ? 0 : 1) == 1; }
        set { PreviewLabs.PlayerPrefs.SetInt(Key("Locked"), value ? 1 : 0); }
    }

    public int SpeedLevel { get { return PreviewLabs.PlayerPrefs.GetInt(Key("SpeedLevel"), 0); } set { PreviewLabs.PlayerPrefs.SetInt(Key("SpeedLevel"), value); } }
    public int BrakeLevel { get { return PreviewLabs.PlayerPrefs.GetInt(Key("BrakeLevel"), 0); } set { PreviewLabs.PlayerPrefs.SetInt(Key("BrakeLevel"), value); } }
    public int FuelLevel { get { return PreviewLabs.PlayerPrefs.GetInt(Key("FuelLevel"), 0); } set { PreviewLabs.PlayerPrefs.SetInt(Key("FuelLevel"), value); } }
    public int AccLevel { get { return PreviewLabs.PlayerPrefs.GetInt(Key("AccLevel"), 0); } set { PreviewLabs.PlayerPrefs.SetInt(Key("AccLevel"), value); } }

    public int CurrentMaxSpeed { get { return Stat(1, SpeedLevel); } }
    public int NextMaxSpeed { get { return Stat(1, SpeedLevel + 1); } }
    public bool SpeedMax { get { return SpeedLevel == 4; } }
    /// <summary>
    /// The price table has four entries, for levels 0 to 3, so this price is valid only while
    /// SpeedMax is false; the same holds for brake, fuel and acceleration.
    /// </summary>
    public int NextSpeedCoins { get { return GameData.maxspeed[SpeedLevel]; } }

    public int CurrentBrake { get { return Stat(2, BrakeLevel); } }
    public int NextBrake { get { return Stat(2, BrakeLevel + 1); } }
    public bool BrakeMax { get { return BrakeLevel == 4; } }
    public int NextBrakeCoins { get { return GameData.brake[BrakeLevel]; } }

    public int CurrentFuel { get { return Stat(3, FuelLevel); } }
    public int NextFuel { get { return Stat(3, FuelLevel + 1); } }
    public bool FuelMax { get { return FuelLevel == 4; } }
    public int NextFuelCoins { get { return GameData.fuel[FuelLevel]; } }

    public int CurrentAcc { get { return Stat(4, AccLevel); } }
    public int NextAcc { get { return Stat(4, AccLevel + 1); } }
    public bool AccMax { get { return AccLevel == 4; } }
    public int NextAccCoins { get { return GameData.acc[AccLevel]; } }

    /// <summary>
    /// The stat in that column of GameData.cars at the level: each level adds a tenth of the
    /// level-0 stat, rounded down.
    /// </summary>
    int Stat(int column, int level)
    {
        // The product is rounded down once: car 1's speed of 160 at level 2 is 160 * 12 / 10 =
        // 192, and a fuel of 15 at level 1 is 165 / 10 = 16.
        return GameData.cars[id, column] * (10 + level) / 10;
    }

    string Key(string part)
    {
        // Car 2's speed level is stored as "CAR2_SpeedLevel".
        return "CAR" + id + "_" + part;
    }
}
