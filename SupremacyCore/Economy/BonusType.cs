namespace Supremacy.Economy
{
    /// <summary>
    /// What a bonus raises.
    /// </summary>
    public enum BonusType
    {
        Food,
        Industry,
        Energy,
        Research,
        Intelligence,
        Credits,
        Morale
    }
}
