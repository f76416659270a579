using System.Globalization;

namespace Supremacy.Economy
{
    /// <summary>
    /// A bonus: a type and an amount. Two bonuses of the same type and amount are equal.
    /// </summary>
    public struct Bonus
    {
        private readonly BonusType _type;
        private readonly int _amount;

        public Bonus(BonusType type, int amount)
        {
            _type = type;
            _amount = amount;
        }

        public BonusType Type
        {
            get { return _type; }
        }

        public int Amount
        {
            get { return _amount; }
        }

        /// <summary>
        /// The type and the signed amount, as lists show it: "Food +10".
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} {1:+0;-0;0}", _type, _amount);
        }
    }
}
