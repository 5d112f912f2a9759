using System.Windows;

namespace Prime.Installer
{
}
