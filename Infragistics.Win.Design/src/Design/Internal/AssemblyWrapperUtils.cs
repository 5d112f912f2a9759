using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win.Design.Internal
{
    internal class AssemblyWrapperUtils
    {
        /// <summary>
        /// Reads the given resource file from this assembly and Loads it into a seperate assembly object.
        /// </summary>
        /// <param name="resName">The name of the resource file i.e. Infragistics.Win.UltraWinChart.Design.Infragistics.Win.UltraWinChart.v18.2_Web._config.txt.xml.</param>
        /// <returns></returns>
        internal static Assembly AssemblyFromResource(string resName)
        {
            Assembly assem = null;

            Type assemType = typeof(AssemblyWrapperUtils);

            // Read the assembly resource into a byte array.
            using (Stream resStream = assemType.Module.Assembly.GetManifestResourceStream(resName))
            {
                // The buffer is sized from the stream length, so this assumes a seekable stream.
                // GetManifestResourceStream returns null for an unknown name, which makes this
                // line throw before the try block.
                byte[] module = new byte[resStream.Length];
                // A single Read call is relied on to fill the whole buffer, and its return count
                // is not checked.
                resStream.Read(module, 0, module.Length);

                // Load the assembly using the byte array. This will preevent us from 
                // being sandboxed when using partial trust.
                try
                {
                    // Any load failure is swallowed, so callers get null and must check for it.
                    assem = Assembly.Load(module);
                }
                catch (Exception)
                {
                }
            }

            return assem;
        }

        /// <summary>
        /// Copies the embedded resource to the specified file path if the specified file path doesn't already exist.
        /// </summary>
        /// <param name="resName">The name of the resource containing the file i.e. Infragistics.Win.UltraWinChart.Design.Infragistics.Win.UltraWinChart.v18.2_Web._config.txt.xml.</param>
        /// <param name="filePath">The file path to copy the resource to.</param>
        /// <returns></returns>
        internal static bool CopyFile(string resName, string filePath)
        {
            //check if file exists. if so there is no need to re-create a copy.
            if (File.Exists(filePath))
                return true;

            Type type = typeof(AssemblyWrapperUtils);

            // Read the assembly resource into a byte array.
            using (Stream embeddedStream = type.Module.Assembly.GetManifestResourceStream(resName))
            {
                // The cast to int limits the resource to int.MaxValue bytes.
                int length = (int)embeddedStream.Length;
                byte[] buffer = new byte[length];
                // As above, this assumes one Read returns every byte, and an unknown resource name
                // throws here as a null stream.
                embeddedStream.Read(buffer, 0, length);

                // save the embedded resource at the specified path
                using (FileStream fileStream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite))
                {
                    // FileMode.Create truncates the file, but the File.Exists check above already
                    // returns early if it exists, so this only ever writes a new file.
                    fileStream.Write(buffer, 0, length);
                    fileStream.Flush();
                    fileStream.Close();
                }
            }

            // Reports success by whether the file now exists, not by verifying its contents.
            return File.Exists(filePath);
        }

        /// <summary>
        /// Gets a path to a secure location where we can store temp files during runtime.
        /// The reason this can be called “safe” in such a manner is because the design time
        /// DLL can only be loaded by previously trusted apps (if you’re not running as full
        /// trust, you can’t even load the dll) so you already have security access to your app
        /// folder/project folder anyway and so whatever path you derive will be accessible.
        /// </summary>
        internal static string TempFilePath
        {
            get
            {
                string folderPath = string.Empty;

                //order these by frequency of use to ensure as few disk i/o cycles as possible
                Environment.SpecialFolder[] specialFolders =
                    {
                        Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolder.ApplicationData,
                        Environment.SpecialFolder.CommonProgramFiles, Environment.SpecialFolder.ProgramFiles
                    };

                // Takes the first folder that resolves to a non-empty path. If all of them are
                // empty, the result is string.Empty.
                foreach (Environment.SpecialFolder spfolder in specialFolders)
                {
                    folderPath = Environment.GetFolderPath(spfolder);

                    // if folderPath is valid, break, else pick the next one
                    if (!String.IsNullOrEmpty(folderPath))
                        break;
                }

                return folderPath;
            }
        }

    }
}
