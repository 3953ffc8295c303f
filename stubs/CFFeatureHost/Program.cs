// Stands in for the CF feature framework's shell, which is not in this repo: it lists the feature
// forms in the assemblies beside it and opens the chosen one.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using CFFeatureLib;

namespace CFFeatureHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // As on Windows, an exception a feature leaves unhandled shows the dialog instead of
            // ending the program; its Abort button ends it.
            Application.ThreadException += (sender, e) =>
            {
                if (new ThreadExceptionDialog(e.Exception).ShowDialog() == DialogResult.Abort)
                {
                    Application.Exit();
                }
            };
            Application.Run(new FeatureListForm());
        }
    }

    class FeatureListForm : Form
    {
        private ListBox lbFeatures = new ListBox();

        public FeatureListForm()
        {
            Text = "CF 功能框架";
            ClientSize = new System.Drawing.Size(400, 200);
            lbFeatures.Dock = DockStyle.Fill;
            lbFeatures.DoubleClick += (sender, e) => OpenFeature();
            lbFeatures.KeyDown += (sender, e) => { if (e.KeyCode == Keys.Return) OpenFeature(); };
            Controls.Add(lbFeatures);

            string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll");
            Array.Sort(files, StringComparer.Ordinal);
            foreach (string file in files)
            {
                foreach (Type type in Assembly.LoadFrom(file).GetTypes())
                {
                    if (type.IsSubclassOf(typeof(CFFeatureForm)) && type.IsDefined(typeof(CFFeatureAttribute), false))
                    {
                        lbFeatures.Items.Add(new Feature(type));
                    }
                }
            }
        }

        private void OpenFeature()
        {
            Feature feature = lbFeatures.SelectedItem as Feature;
            if (feature != null)
            {
                ((Form)Activator.CreateInstance(feature.Type)).Show(this);
            }
        }

        private class Feature
        {
            public readonly Type Type;
            private readonly CFFeatureAttribute m_attribute;

            public Feature(Type type)
            {
                Type = type;
                m_attribute = (CFFeatureAttribute)type.GetCustomAttributes(typeof(CFFeatureAttribute), false)[0];
            }

            public override string ToString()
            {
                return m_attribute.Name + "  " + m_attribute.FeatureVersion + "  " + m_attribute.Author;
            }
        }
    }
}
