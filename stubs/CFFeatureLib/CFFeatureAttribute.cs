// Stands in for the CF feature framework's library (CFFeatureLib), which is not in this repo.
using System;

namespace CFFeatureLib
{
    /// <summary>
    /// Marks a feature form; the shell lists the feature by its name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CFFeatureAttribute : Attribute
    {
        public CFFeatureAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public string Author { get; set; }
        public string AuthorEmail { get; set; }
        public string FeatureVersion { get; set; }
    }
}
