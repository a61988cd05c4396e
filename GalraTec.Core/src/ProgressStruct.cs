/*
 * Pairs a current integer value with its maximum for progress reporting.
 */
namespace GalraTec.Core
{
    public class ProgressStruct
    {
        public int currentValue;
        public int maxValue;
    }
}
