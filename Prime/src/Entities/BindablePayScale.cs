/*
 * Exposes one pay scale as an editable grid row. Each property reads from and writes to the
 * wrapped PayScale, and raises PropertyChanged under its own name only when the value really
 * changes. Deletion and the id go through methods, so a grid that builds its columns from
 * properties shows no column for them.
 */
using System.ComponentModel;
using Prime.Common;
using Prime.Entities;

namespace Prime.Client.Entities
{
    /// <summary>
    /// Grid row of the pay scale list. Edits go to the wrapped PayScale, which tracks its state;
    /// the row reports each edit under its own column name.
    /// </summary>
    public class BindablePayScale : INotifyPropertyChanged
    {
        private readonly PayScale payScale;

        public BindablePayScale(PayScale payScale)
        {
            this.payScale = payScale;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int Position
        {
            get { return payScale.Position; }
            // Routes through SetPosition, so grid edits and code that renumbers rows share one
            // compare-and-notify path.
            set { SetPosition(value); }
        }

        public bool IsDefault
        {
            get { return payScale.IsDefault; }
            set
            {
                if (payScale.IsDefault != value)
                {
                    payScale.IsDefault = value;
                    RaisePropertyChanged("IsDefault");
                }
            }
        }

        public string Description
        {
            get { return payScale.Description; }
            set
            {
                if (payScale.Description != value)
                {
                    payScale.Description = value;
                    RaisePropertyChanged("Description");
                }
            }
        }

        public decimal? Scale
        {
            get { return payScale.Scale; }
            set
            {
                if (payScale.Scale != value)
                {
                    payScale.Scale = value;
                    RaisePropertyChanged("Scale");
                }
            }
        }

        public string Note
        {
            get { return payScale.Note; }
            set
            {
                if (payScale.Note != value)
                {
                    payScale.Note = value;
                    RaisePropertyChanged("Note");
                }
            }
        }

        /// <summary>
        /// Read-only and never notified: the row raises no change when the PayScale's state
        /// changes, so the grid shows a new state only when it rereads the row.
        /// </summary>
        public EntityState State
        {
            get { return payScale.State; }
        }

        public int GetPayScaleId()
        {
            return payScale.Id;
        }

        public void SetPosition(int position)
        {
            if (payScale.Position != position)
            {
                payScale.Position = position;
                RaisePropertyChanged("Position");
            }
        }

        /// <summary>
        /// Marks the pay scale through Delete but keeps the row and raises nothing; removing the
        /// row from the list is up to the caller.
        /// </summary>
        public void SetIsDeleted()
        {
            payScale.Delete();
        }

        private void RaisePropertyChanged(string propertyName)
        {
            // Nothing is raised while no one has subscribed.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
