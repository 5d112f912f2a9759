using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;

/// <summary>
/// Provides support for localization and globalization.
/// </summary>
internal sealed class SR
{
    // global resource manager
    static SR loader = null;
	[ThreadStatic]
	private static System.Collections.Generic.Dictionary<Infragistics.Shared.DynamicResourceString.ID, Infragistics.Shared.DynamicResourceString> _dynamicResourceStrings;

    ResourceManager[] resources;

    // uninitialized instances should not be created
    private SR()
    {
        // Our resource was split into multiple resources to limit redist impact, our loader will now load our resource from multiple streams.
        string[] resourceSplits = ("Infragistics.Persistence.strings").Split(new char[] { ';' });
        int resourceCount = 0;
        foreach (string resourceName in resourceSplits)
        {
            if (resourceName != null && resourceName.Length > 0)
            {
                resourceCount++;
            }
        }

        this.resources = new ResourceManager[resourceCount];
        Assembly asm = this.GetType().Assembly;
        int index = 0;
        foreach (string resourceName in resourceSplits)
        {
            if (resourceName != null && resourceName.Length > 0)
            {
                this.resources[index++] = new System.Resources.ResourceManager(resourceName, asm);
            }
        }
    }

	/// <summary>
	/// Retrieves a <see cref="Infragistics.Shared.DynamicResourceString"/> instance for the specified resource name.
	/// </summary>
	/// <param name="name">The name of the resource.</param>
	/// <param name="args">A list of arguments that will be applied to the String.Format method if the string is retrieved as a string.  May be null.</param>
	/// <param name="culture">The culture to use, or null to use the default.</param>
	/// <returns>A <see cref="Infragistics.Shared.DynamicResourceString"/> instance.</returns>
	public static Infragistics.Shared.DynamicResourceString GetDynamicResourceString(string name, object[] args, System.Globalization.CultureInfo culture)
	{
		lock (typeof(SR))
		{
			Infragistics.Shared.DynamicResourceString.ID id = new Infragistics.Shared.DynamicResourceString.ID(culture, name, args);
			Infragistics.Shared.DynamicResourceString result = null;
			if (_dynamicResourceStrings == null)
			{
				_dynamicResourceStrings = new System.Collections.Generic.Dictionary<Infragistics.Shared.DynamicResourceString.ID, Infragistics.Shared.DynamicResourceString>();
			}
			else
			{
				_dynamicResourceStrings.TryGetValue(id, out result);
			}

			if (result == null)
			{
				result = new InternalDynamicResourceString(ResourceCustomizerLocator.Customizer, culture, name, args);
				_dynamicResourceStrings.Add(id, result);
			}

			return result;
		}
	}

    private static SR GetLoader()
    {
        if (loader == null)
        {
            System.Threading.Monitor.Enter(typeof(SR));
            try
            {
                if (loader == null)
                {
                    loader = new SR();
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(typeof(SR));
            }
        }
        return loader;
    }

    /// <summary>
    /// Returns the formatted string for the given string key. User strings are considered.
    /// </summary>
    /// <param name="name">The resource key.</param>
    public static string GetString(string name)
    {
        return SR.GetString((System.Globalization.CultureInfo)null, name);
    }

    /// <summary>
    /// Returns the formatted string for the given string key. User strings are considered.
    /// </summary>
    /// <param name="name">The resource key.</param>
    /// <param name="args">Arguments to apply to string.Format.</param>
    public static string GetString(string name, params object[] args)
    {
        return SR.GetString((System.Globalization.CultureInfo)null, name, args);
    }

    /// <summary>
    /// Returns the formatted string for the given string key. User strings are considered.
    /// </summary>
    /// <param name="culture">The culture.</param>
    /// <param name="name">The resource key.</param>
    public static string GetString(CultureInfo culture, string name)
    {
        return SR.GetString(culture, name, (object[])null);
    }

    /// <summary>
    /// Returns the formatted string for the given string key. User strings are considered.
    /// </summary>
    /// <param name="culture">The culture.</param>
    /// <param name="name">The resource key.</param>
    /// <param name="args">Arguments to apply to string.Format.</param>
    public static string GetString(CultureInfo culture, string name, params object[] args)
    {
        return SR.GetStringHelper(true, culture, name, args);
    }

    private static string GetStringHelper(bool allowCustomizedStrings, CultureInfo culture, string name, params object[] args)
    {
        string s = null;

        if (allowCustomizedStrings)
            s = ResourceCustomizerLocator.Customizer.GetCustomizedString(name);

        if (s == null)
        {
            SR sr = SR.GetLoader();

            if (sr == null)
            {
                return string.Empty;
            }

            s = sr.GetString(name, culture);
            if (s == null)
            {
                s = string.Empty;
            }
        }

        if (s != null && args != null && args.Length > 0 && s.Length > 2)
        {
            try
            {
                s = string.Format(null, s, args);
            }
            catch
            {
                // if for some reason we fail to format the string we want to 
                // eat the exception and return the unformatted string.
            }
        }

        return s;
    }

    private string GetString(string name, CultureInfo culture)
    {
        for (int i = 0; i < this.resources.Length; i++)
        {
            string s = resources[i].GetString(name, culture);
            if (s != null)
                return s;
        }
        return null;
    }

    /// <summary>
    /// Returns the formatted string for the given string key.User strings are not considered.
    /// </summary>
    /// <param name="name">The resource key.</param>
    public static string GetUncustomizedString(string name)
    {
        return SR.GetUncustomizedString((System.Globalization.CultureInfo)null, name);
    } 

    /// <summary>
    /// Returns the formatted string for the given string key.User strings are not considered.
    /// </summary>
    /// <param name="name">The resource key.</param>
    /// <param name="args">Arguments to apply to string.Format.</param>
    public static string GetUncustomizedString(string name, params object[] args)
    {
        return SR.GetUncustomizedString((System.Globalization.CultureInfo)null, name, args);
    } 

    /// <summary>
    /// Returns the formatted string for the given string key.User strings are not considered.
    /// </summary>
    /// <param name="culture">The culture.</param>
    /// <param name="name">The resource key.</param>
    public static string GetUncustomizedString(CultureInfo culture, string name)
    {
        return SR.GetUncustomizedString(culture, name, (object[])null);
    }

    /// <summary>
    /// Returns the formatted string for the given string key.User strings are not considered.
    /// </summary>
    /// <param name="culture">The culture.</param>
    /// <param name="name">The resource key.</param>
    /// <param name="args">Arguments to apply to string.Format.</param>
    public static string GetUncustomizedString(CultureInfo culture, string name, params object[] args)
    {
        return SR.GetStringHelper(false, culture, name, args);
    }

    /// <summary>
    /// Returns an object from the resource with the specified <see cref="System.Globalization.CultureInfo"/>.
    /// </summary>
    /// <param name="name">The name of the resource to find.</param>
    /// <returns>An object from the resource. Or null if the object isn't found.</returns>
    public static object GetObject(string name)
    {
        return SR.GetObject((System.Globalization.CultureInfo)null, name);
    }

    /// <summary>
    /// Returns a object from the resource with the specified <see cref="System.Globalization.CultureInfo"/>.
    /// </summary>
    /// <param name="culture">The culture.</param>
    /// <param name="name">The name of the resource to find.</param>
    /// <returns>An object from the resource. or null if the object isn't found.</returns>
    public static object GetObject(System.Globalization.CultureInfo culture, string name)
    {
        SR sr = SR.GetLoader();

        if (sr == null)
            return null;

        return sr.GetObject(name, culture);
    }

    private object GetObject(string name, CultureInfo culture)
    {
        for (int i = 0; i < this.resources.Length; i++)
        {
            object s = resources[i].GetObject(name, culture);
            if (s != null)
                return s;
        }
        return null;
    }
}

/// <summary>
/// Specifies the category in which the property or event will be displayed by using a localized version of the category name.
/// </summary>
[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
internal sealed class LocalizedCategoryAttribute : CategoryAttribute
{
    /// <summary>
    /// Initializes a new instance of the <see cref="LocalizedCategoryAttribute"/> class with the specified category.
    /// </summary>
    /// <param name="category">The name of the category you want to localize.</param>
    public LocalizedCategoryAttribute(string category)
        : base(category) { }

    /// <summary>
    /// This method is called the first time the <see cref="CategoryAttribute.Category"/> property is accessed and will attempt find to find the resource with the <see cref="CategoryAttribute.Category"/> key.
    /// </summary>
    /// <param name="value">The key used to retrieve the localized value.</param>
    protected override string GetLocalizedString(string value)
    {
        return SR.GetUncustomizedString((CultureInfo)null, value);

    }
}

internal sealed class InternalDynamicResourceString : Infragistics.Shared.DynamicResourceString
{
    internal InternalDynamicResourceString(Infragistics.Shared.ResourceCustomizer customizer,
        System.Globalization.CultureInfo cultureInfo, string resourceName, object[] args)
        : base(customizer, cultureInfo, resourceName, args) { }

    /// <summary>
    /// Returns the specific resource based on the current resource customizer, culture and the name.
    /// </summary>
    protected override string GetStringFromResource(string resourceName, System.Globalization.CultureInfo culture)
    {
        return SR.GetString(culture, resourceName, null);
    }
}
