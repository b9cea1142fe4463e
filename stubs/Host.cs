// Stand-in for the host application's plug-in contracts (activation and the attributes it reads
// off a plug-in class); the host itself is outside code that is not part of this project.
using System;

namespace Nokia.CareSuite
{
    /// <summary>
    /// The host calls Activate when the plug-in's page is shown and Deactivate when it is left.
    /// </summary>
    public interface IActivatable
    {
        void Activate();

        void Deactivate();
    }
}

namespace Nokia.RD.PlugIn.Attributes
{
    /// <summary>
    /// Names a feature; the host looks up its display name and icon through ResourceType and the
    /// two keys.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class FeatureAttribute : Attribute
    {
        public FeatureAttribute(string name, Type resourceType, string displayNameKey, string iconKey)
        {
            this.Name = name;
            this.ResourceType = resourceType;
            this.DisplayNameKey = displayNameKey;
            this.IconKey = iconKey;
        }

        public string Name { get; private set; }

        public Type ResourceType { get; private set; }

        public string DisplayNameKey { get; private set; }

        public string IconKey { get; private set; }
    }

    /// <summary>
    /// Marks a class the host loads as a plug-in.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class PlugInAttribute : Attribute
    {
    }

    /// <summary>
    /// Names the implementation of a feature, such as the connection kind it works with.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class FeatureImplementationAttribute : Attribute
    {
        public FeatureImplementationAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }
}
