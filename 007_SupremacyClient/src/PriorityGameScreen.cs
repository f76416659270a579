/*
 * A game screen subclass that adds nothing to its base screen.
 */
using System.Windows;

namespace Supremacy.Client
{
    public class PriorityGameScreen: GameScreen
    {
        public PriorityGameScreen() : base()
        {
            
        }
    }
}
