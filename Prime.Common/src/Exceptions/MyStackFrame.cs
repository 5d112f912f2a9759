namespace Prime.Exceptions
{
    using System;
    using System.Diagnostics;
    using System.Reflection;

    /// <summary>
    /// The MyStackFrame.
    /// </summary>
    public class MyStackFrame
    {
        /// <summary>
        /// Gets or sets the Complete Path to the File
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets or sets the File Name
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Gets or sets the Code Line as String
        /// </summary>
        public string Line { get; set; }

        /// <summary>
        /// Gets or sets the Path, without the FileName
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Gets or sets the Path As NameSpace. 
        /// Slashes replaced by dots. Does not include file Name
        /// </summary>
        public string PathAsNameSpace { get; set; }

        /// <summary>
        /// Gets or sets the Method Name
        /// </summary>
        public string MethodName { get; set; }

        /// <summary>
        /// Gets or sets the NameSpace
        /// </summary>
        public string NameSpace { get; set; }

        /// <summary>
        /// Gets or sets the ClassName
        /// </summary>
        public string ClassName { get; set; }


        /// <summary>
        /// Initializes a new instance of the <see cref="MyStackFrame"/> class.
        /// </summary>
        /// <param name="stackFrame">
        /// The stack frame.
        /// </param>
        public MyStackFrame(StackFrame stackFrame)
        {
            // ReflectedType can be null, for example for dynamically created methods. In that case
            // the class and namespace fall back to "N.A.". A type outside any namespace gets an empty
            // namespace, since PrimeStack lower-cases it.
            MethodBase method = stackFrame.GetMethod();
            Type type = method.ReflectedType;

            // The line number is 0 when no debug symbols are available for the frame.
            this.Line = stackFrame.GetFileLineNumber().ToString();

            var fileName = stackFrame.GetFileName();
            // GetFileName returns null without symbols, so every path field then reads "N.A.".
            if (fileName != null)
            {
                // A fixed source root is removed so the path becomes relative; a file outside that
                // root keeps its full path. Example: "Controller\ProjectController.cs" gives
                // FileName "ProjectController.cs", Path "Controller" and PathAsNameSpace
                // "Controller".
                this.FilePath = fileName.Replace(@"c:\sources\prime\lpc\2-7\main\Source\", string.Empty);
                this.FileName = this.FilePath.Split(@"\".ToCharArray())[this.FilePath.Split(@"\".ToCharArray()).Length - 1];
                this.Path = FilePath.Replace(@"\" + this.FileName, string.Empty);
                this.PathAsNameSpace = this.Path.Replace(@"\", ".");
            }
            else
            {
                this.FilePath = "N.A.";
                this.FileName = "N.A.";
                this.Path = "N.A.";
                this.PathAsNameSpace = "N.A.";
            }

            this.MethodName = method.Name;

            if (type != null)
            {
                this.NameSpace = type.Namespace ?? string.Empty;
                this.ClassName = type.Name;
            }
            else
            {
                this.NameSpace = "N.A.";
                this.ClassName = "N.A.";
            }
        }
    }
}
