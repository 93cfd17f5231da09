/*
 * Holds element strategies indexed by int. The constants name slots 0 and 1, and each strategy
 * gets its own slot number as IntType.
 */
namespace Evtero.Layouts.Elements
{
    public class StrategyCollection
    {
        protected AbstractStrategy[] Strategies;

        public static StrategyCollection DefaultStrategyCollection = new StrategyCollection();
        public const int HorizontalFlowStrategy = 0;
        public const int VerticalFlowStrategy = 1;


        public StrategyCollection()
            : this(2)
        {
        }

        /// <summary>
        /// Subclasses may pass a larger size to reserve slots past 1 for their own strategies; a
        /// size below 2 makes the fixed assignments throw.
        /// </summary>
        protected StrategyCollection(int size)
        {
            Strategies = new AbstractStrategy[size];
            Strategies[0] = new HorizontalFlowStrategy(0);
            Strategies[1] = new VerticalFlowStrategy(1);
        }

        public AbstractStrategy this[int index]
        {
            get
            {
                return Strategies[index];
            }
        }
    }
}
