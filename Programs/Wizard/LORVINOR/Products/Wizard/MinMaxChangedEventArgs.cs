/*
 * Copies Min, Max, Count, AbsoluteMax and AbsoluteMin from a MinValStat once, when it is
 * constructed, and exposes them read-only. Handlers therefore see the values from the moment the
 * event was raised, even if the statistic changes afterwards. The parent must not be null.
 */
using System;

namespace LORVINOR.Products.Wizard
{
    public class MinMaxChangedEventArgs: EventArgs
    {
        private int _min;
        private int _max;
        private int _count;
        private int _absMax;
        private int _absMin;
        public MinMaxChangedEventArgs(MinValStat parent)
        {
            _min = parent.Min;
            _max = parent.Max;
            _count = parent.Count;
            _absMax = parent.AbsoluteMax;
            _absMin = parent.AbsoluteMin;
        }

        public int Min
        {
            get
            {
                return _min;
            }
        }
        public int Max
        {
            get
            {
                return _max;
            }
        }
        public int AbsoluteMax
        {
            get
            {
                return _absMax;
            }
        }
        public int AbsoluteMin
        {
            get
            {
                return _absMin;
            }
        }
        public int Count
        {
            get
            {
                return _count;
            }
        }
    }
}
