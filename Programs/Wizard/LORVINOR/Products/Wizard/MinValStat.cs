/*
 * Tracks the running minimum, maximum and count of added integers and derives absolute extremes
 * from them. ValueChanged is raised whenever an add or an undo changes Min or Max. Only one undo
 * step is kept: _lastMin and _lastMax hold the values from before the latest add. So removeLastVal
 * restores correctly once, and a second call in a row only lowers Count.
 */
using System;
using System.Linq;

namespace LORVINOR.Products.Wizard
{
    public class MinValStat
    {
        public event EventHandler<MinMaxChangedEventArgs> ValueChanged;
        /// <summary>
        /// Before any add, Min is larger than Max (1073741823 against -1073741824), so the first
        /// add replaces both values and always raises the event.
        /// </summary>
        private int _min = int.MaxValue / 2; 
        private int _max = int.MinValue / 2;
        private int _count = 0;
        private int _lastMin = int.MaxValue / 2;
        private int _lastMax = int.MinValue / 2;
        public MinValStat()
        {

        }
        /// <summary>
        /// Argument order is highest first; a value above highestPossibleVal can never become Min,
        /// and one below lowestPossibleVal can never become Max.
        /// </summary>
        public MinValStat(int highestPossibleVal, int lowestPossibleVal)
        {
            _min = highestPossibleVal;
            _lastMin = highestPossibleVal;
            _max = lowestPossibleVal;
            _lastMax = lowestPossibleVal;
        }
        public void add(int val)
        {
            // Saved before updating so removeLastVal can undo this single add.
            _lastMin = _min;
            _lastMax = _max;
            _min = Math.Min(_min, val);
            _max = Math.Max(_max, val);
            _count++;
            //check if max and low is changed
            if (_lastMin != _min || _lastMax != _max)
            {
                //fire event if min and max is chanched
                if (ValueChanged != null)
                {
                    // After adds of 3 and 7, adding 5 changes nothing and raises no event, while
                    // adding 9 raises it with Max 9.
                    ValueChanged(this, new MinMaxChangedEventArgs(this));
                }
            }
        }
        public void removeLastVal()
        {
            if (Count > 0)
            {
                // Count is lowered before the event fires, so the event arguments already carry
                // the reduced count.
                _count--;
                //check if min or max was set in the call of add
                //then restore the old values...
                if (_lastMin == _min && _lastMax == _max)
                {
                    _min = _lastMin;
                    _max = _lastMax;
                }
                else
                {
                    //restore old min and max
                    _min = _lastMin;
                    // Undoing the add of 9 from the example above puts Max back to 7 and raises
                    // ValueChanged.
                    _max = _lastMax;
                    
                    //now fire the changed event with the new values
                    //fire event if min and max is chanched
                    if (ValueChanged != null)
                    {
                        ValueChanged(this, new MinMaxChangedEventArgs(this));
                    }
                }
            }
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
        public int Count
        {
            get
            {
                return _count;
            }
        }
        public int AbsoluteMax
        {
            get
            {
                // With no values the result is 0, not the magnitude of the start sentinels.
                if (Count > 0)
                {
                    // With Min -8 and Max 5 this gives 8.
                    return Math.Max(Math.Abs(Max), Math.Abs(Min));
                }
                return 0;
            }
        }
        public int AbsoluteMin
        {
            get
            {
                if (Count > 0)
                {
                    // Only the two extremes are compared: with values -8, 1 and 5 this gives 5,
                    // not 1.
                    return Math.Min(Math.Abs(Max), Math.Abs(Min));
                }
                return 0;
            }
        }
    }
}
