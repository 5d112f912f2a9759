/*
 * Holds the stop values of a StopEditorControl as a sorted list of normalized floats with no
 * duplicates. Additions are rounded through the control's Round, range-checked against 0..1, then
 * sorted and de-duplicated. Every change raises the control's StopsChanged event and a Stops
 * property change that dirties the elements and refreshes the control. The collection also keeps
 * the control's ActiveThumb valid as stops are added and removed.
 */
using System;
using System.Collections.Generic;
using Infragistics;

namespace Infragistics.Win.Design.StopEditor
{
    public class StopsCollection
    {
        private StopEditorControl control;
        private List<float> list;

        internal StopsCollection(StopEditorControl control)
        {
            this.control = control;
        }

        private class Sorter : IComparer<float>
        {
            int IComparer<float>.Compare(float x, float y)
            {
                return x.CompareTo(y);
            }
        }

        internal List<float> List
        {
            get
            {
                if (null == this.list)
                {
                    this.list = new List<float>();
                    // The list has just been assigned, so this Clear still runs. The first access
                    // to List therefore raises a Clear change and a property notification.
                    this.Clear();
                }
                return this.list;
            }
        }

        public float this[int index]
        {
            get
            {
                return this.List[index];
            }
        }

        public int Add(float value)
        {
            return this.Insert(this.Count, value);
        }

        private int Insert(int index, float value)
        {
            // The state is read before inserting. The ActiveThumb getter reports -1 whenever the
            // collection is empty.
            bool isActiveThumb = this.control.ActiveThumb > -1;

            value = this.control.Round(value);
            VerifyValue(value);
            if (index >= this.Count)
                this.List.Add(value);
            else
                this.List.Insert(index, value);
            // Sorting discards the requested index. IndexOf below finds where the value ended up:
            // adding 0.4 to [0.2,0.6] gives [0.2,0.4,0.6] and returns 1.
            this.Verify();
            this.Notify();
            this.control.OnStopsChanged(StopsChangedType.Add);
            int result = this.List.IndexOf(value);

            if(isActiveThumb == false)
                this.control.ActiveThumb = 0; // only set the active thumb if there was not an active thumb

            return result;
        }

        public void RemoveAt(int index)
        {
            // When the active stop is removed, the same index is reactivated, clamped to the new
            // last index. Removing index 2 of three stops activates 1. Emptying the list sets -1,
            // which the setter accepts when the count is 0.
            bool activeThumb = this.control.ActiveThumb == index;
            this.List.RemoveAt(index);
            this.control.OnStopsChanged(StopsChangedType.Remove);

            if (activeThumb)
            {
                int newIndex = index;
                newIndex = Math.Min(newIndex, this.Count - 1);
                this.control.ActiveThumb = newIndex;
            }
            this.Notify();
        }

        public float GetMinValue(int index)
        {
            if (index > 0)
            {
                float previousValue = this[index - 1];
                // Neighbours must stay at least one Tick apart. With Tick 0.05 and stops
                // [0.2,0.5,0.8], stop 1 may range from 0.25 to 0.75.
                return previousValue + this.control.Tick;
            }
            return 0F;
        }

        public float GetMaxValue(int index)
        {
            if (index < this.LastIndex)
            {
                float nextValue = this[index + 1];
                return nextValue - this.control.Tick;
            }
            return 1F;
        }

        internal bool ChangeValue(int index, float value)
        {
            // An invalid index returns false rather than throwing, like an out-of-range value
            // below.
            if (index < 0 || index > this.LastIndex)
                return false;

            value = this.control.Round(value);
            if (value > this.GetMaxValue(index) || value < this.GetMinValue(index))
                return false;

            float before = this.List[index];

            this.List[index] = value;

            // Unlike Add, this passes the value before and after the change to StopsChanged
            // handlers.
            this.control.OnStopsChanged(StopsChangedType.ValueChange, before, value);

            this.Notify();

            return true;
        }

        /// <summary>
        /// Clears the stops collection.
        /// </summary>
        public void Clear()
        {
            // A list that was never created is left alone, so no events are raised.
            if (this.list != null)
            {
                this.list.Clear();
                this.control.OnStopsChanged(StopsChangedType.Clear);
                this.Notify();
            }
        }

        /// <summary>
        /// The number of stops in the collection.
        /// </summary>
        public int Count
        {
            get { return this.List.Count; }
        }

        internal int LastIndex
        {
            get
            {
                return this.Count - 1;
            }
        }

        private void Verify()
        {
            // sort the list and remove dupes
            this.List.Sort(new Sorter());
            List<float> list = this.List;
            int count = list.Count;
            // Sorting puts equal values next to each other. Walking backwards lets RemoveAt drop a
            // duplicate without shifting the items that have not been visited yet.
            for (int i = count - 1; i >= 0; i--)
            {
                float value = list[i];
                float? prevValue = i != 0 ? (float?)list[i - 1] : null;
                if (prevValue.HasValue && prevValue.Value == value)
                    list.RemoveAt(i);
            }
        }

        private void VerifyValue(float value)
        {
            // stop values must be normalized
            if (value < 0F || value > 1F)
                throw new ArgumentOutOfRangeException("value");
        }

        private void Notify()
        {
            this.control.RaisePropertyChanged(StopEditorControl.PropIds.Stops);
        }
    }
}
