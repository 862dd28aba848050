/*
 * Declares an empty class whose constructor does nothing and which holds no state.
 */
namespace ZenraBex
{
    public class MoveCalculator
    {
        public MoveCalculator()
        {
            
        }
    }
}
