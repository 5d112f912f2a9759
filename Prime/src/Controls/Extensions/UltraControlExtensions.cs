/*
 * Brackets a batch of changes to an Infragistics control with BeginUpdate and EndUpdate, through a
 * disposable context meant for a using block.
 */
using Infragistics.Win;
using JetBrains.Annotations;
using System;

namespace Prime.Client.Controls.Extensions
{
    /// <summary>
    /// Standardmethoden für Infragistics Ultra-Controls.
    /// </summary>
    public static class UltraControlExtensions
    {
        public static UltraControlUpdateContext BeginUpdateContext([NotNull] this UltraControlBase control)
        {
            if (control == null)
                throw new ArgumentNullException(nameof(control));

            return new UltraControlUpdateContext(control);
        }
    }

    /// <summary>
    /// Helfer-Klasse zur Einhaltung der ultra-konformen Begin-/EndUpdate-Methoden in vorgegebenen Contexts.
    /// </summary>
    public class UltraControlUpdateContext : IDisposable
    {
        private readonly UltraControlBase control;
        private readonly bool isUpdating;
        private bool disposed;

        public UltraControlUpdateContext(UltraControlBase control)
        {
            if (control == null)
                throw new ArgumentNullException(nameof(control));

            this.control = control;

            // A control that is already updating when the context is made belongs to an outer
            // caller, so this context neither begins nor ends that update. With nested contexts,
            // only the outermost one calls EndUpdate.
            this.isUpdating = control.IsUpdating;

            if (!this.isUpdating)
                this.control.BeginUpdate();
        }

        public void Dispose()
        {
            // Repeated Dispose calls end the update at most once.
            if (this.disposed)
                return;

            this.disposed = true;

            if (!this.isUpdating)
                this.control.EndUpdate();
        }
    }
}
