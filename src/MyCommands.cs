/*
 * XML layout of a recorded command's body: MyCommands holds Commands groups, each with Command
 * entries whose contents list the recorded actions and the windows they refer to. The auto-text
 * clients write it with XmlSerializer and read it back the same way.
 */
using System.Xml.Serialization;

namespace nasservices
{
    /// <summary>
    /// An empty Namespace writes the root with no XML namespace. Deserializing a document whose
    /// root is not a MyCommands element in no namespace throws InvalidOperationException.
    /// </summary>
    [XmlRoot("MyCommands", Namespace = "", IsNullable = false)]
    public class MyCommands
    {
        /// <summary>
        /// XmlElement on an array writes each group as a repeated Commands child directly under the
        /// root, with no wrapping element. Command, contents and action below follow the same
        /// pattern.
        /// </summary>
        [XmlElement("Commands")]
        public MyCommandsCommands[] Commands;
        /// <summary>
        /// Every attribute in this layout is a string. Numbers such as time, x and y are not parsed
        /// here, so whoever reads them has to convert them.
        /// </summary>
        [XmlAttribute]
        public string version;
        [XmlAttribute]
        public string language;
    }

    public class MyCommandsCommands
    {
        [XmlElement("Command")]
        public MyCommandsCommandsCommand[] Command;
        [XmlAttribute]
        public string type;
    }

    public class MyCommandsCommandsCommand
    {
        [XmlElement("contents")]
        public MyCommandsCommandsCommandContents[] contents;
        [XmlAttribute]
        public string name;
        [XmlAttribute]
        public string group;
        [XmlAttribute]
        public string enabled;
        [XmlAttribute]
        public string states;
        [XmlAttribute]
        public string description;
    }

    public class MyCommandsCommandsCommandContents
    {
        [XmlElement("action")]
        public MyCommandsCommandsCommandContentsAction[] action;
        /// <summary>
        /// Without XmlElement, this array is written inside a wrapping windows element with one
        /// window child per entry, unlike action, which repeats directly.
        /// </summary>
        [XmlArrayItem("window", IsNullable = false)]
        public MyCommandsCommandsCommandContentsWindowsWindow[] windows;
        [XmlAttribute]
        public string type;
    }

    public class MyCommandsCommandsCommandContentsAction
    {
        [XmlAttribute]
        public string type;
        [XmlAttribute]
        public string time;
        [XmlAttribute]
        public string x;
        [XmlAttribute]
        public string y;
        [XmlAttribute]
        public string window;
        [XmlAttribute]
        public string key;
        [XmlAttribute]
        public string wMMouse;
    }

    public class MyCommandsCommandsCommandContentsWindowsWindow
    {
        [XmlAttribute]
        public string module;
        [XmlAttribute]
        public string company;
        [XmlAttribute]
        public string description;
        [XmlAttribute]
        public string caption;
        [XmlAttribute]
        public string template;
        /// <summary>
        /// The @ lets the C# keyword serve as a field name, so the XML attribute is named class.
        /// </summary>
        [XmlAttribute]
        public string @class;
    }
}
