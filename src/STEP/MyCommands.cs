/*
 * XML layout (STEP schema) of a step-by-step command's body: MyCommands holds Commands groups, each
 * with Command entries whose contents list the steps (keys, programs to open, waits, microphone
 * and text steps). The auto-text clients write it with XmlSerializer and read it back the same way.
 */
using System.Xml.Serialization;

namespace STEP
{
    [XmlRoot("MyCommands", Namespace = "", IsNullable = false)]
    public class MyCommands
    {
        [XmlElement("Commands")]
        public MyCommandsCommands[] Commands;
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
        [XmlElement("step")]
        public MyCommandsCommandsCommandContentsStep[] step;
        [XmlAttribute]
        public string type;
    }

    public class MyCommandsCommandsCommandContentsStep
    {
        [XmlAttribute]
        public string type;
        [XmlAttribute]
        public string value;
        [XmlAttribute]
        public string path;
        [XmlAttribute]
        public string args;
        [XmlAttribute]
        public string folder;
        [XmlAttribute]
        public string run;
    }
}
