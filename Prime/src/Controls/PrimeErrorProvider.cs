using System.ComponentModel;
using System.Windows.Forms;

namespace Prime.Client.Controls
{
    /// <summary>
    /// Error provider whose components container is created only by the parameterless constructor.
    /// The container-based constructors leave it unset.
    /// </summary>
    public class PrimeErrorProvider : ErrorProvider
    {
        #region Constructors and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PrimeErrorProvider"/> class.
        /// </summary>
        public PrimeErrorProvider()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Extends <see cref="T:System.ComponentModel.Component"></see> by allowing an <see cref="T:System.Windows.Forms.ErrorProvider"></see> to be used through an <see cref="T:System.ComponentModel.IContainer"></see>.
        /// </summary>
        /// <param name="container">An object implementing <see cref="T:System.ComponentModel.IContainer"></see> that represents the container of the <see cref="T:System.Windows.Forms.ErrorProvider"></see>.</param>
        public PrimeErrorProvider(IContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Extends <see cref="T:System.ComponentModel.Component"></see> by allowing an <see cref="T:System.Windows.Forms.ErrorProvider"></see> to provide errors for a container control.
        /// </summary>
        /// <param name="containerControl">A <see cref="T:System.Windows.Forms.ContainerControl"></see> representing the parent control of this object.</param>
        public PrimeErrorProvider(ContainerControl containerControl)
            : base(containerControl)
        {
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The constructors taking a container or a container control skip
                // InitializeComponent, so components is null for them. This check keeps Dispose
                // from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        /// <summary>
        /// Assigned only in InitializeComponent, which only the parameterless constructor calls.
        /// </summary>
        private IContainer components;
        #endregion
    }
}
