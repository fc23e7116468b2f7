namespace GarriNix.FightSystem
{
    public enum VFXPowerLevel
    {
        Default, //Средний
        Low, //Слабый
        Medium, //Выше Среднего 
        High //Высокий
    }
}
