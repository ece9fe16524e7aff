/*
 * Implements an auto-text command item. The full constructor fills the shared base fields, then
 * creates contents loaded by uid, protection flag and type, and loads an affinity. After that it
 * sets command, description, deletion flag and language through the base setters. The
 * parameterless constructor leaves both objects null, and each getter then creates an empty,
 * unloaded instance on first read and keeps it.
 */
using System;
using System.Runtime.InteropServices;
using nasservices.commandsupport;


namespace nasservices
{
    [ComVisible(true)]
    [Guid("DDF001D0-0A9C-44EF-8E21-4160EAD9E384")]
    public class MyAutoTextItem : MyBaseCommandItem
    {
        private MyAutoTextContents _contents;
        private MyAutoTextAffinity _affinity;
        
       
        public MyAutoTextItem() : base()
        {
        }
        

        public MyAutoTextItem(string sOwningObjectType, DateTime dtLastModifiedTime, bool bModified, bool bIsPlainText, string strLanguageID, string strFirstSpokenForm, string strDescription,
            bool bDeleted, int nUID, bool bProtected, string type = "")
            : base(sOwningObjectType, dtLastModifiedTime, bModified, bIsPlainText)
        {
            _contents = new MyAutoTextContents();
            // The optional type defaults to an empty string and is passed to Load as given.
            _contents.Load(nUID, bProtected, type);
            _affinity = new MyAutoTextAffinity();
            _affinity.Load();

            // The first spoken form becomes the item's Command text.
            Command = strFirstSpokenForm;
            Description = strDescription;
            Deleted = bDeleted;
            LanguageID = strLanguageID;
        }

        public override IMyCommandContents Contents
        {
            get 
            {
                // An instance reached through the parameterless constructor gets contents that
                // Load was never called on.
                if (_contents == null)
                {
                    _contents = new MyAutoTextContents();
                }
                return _contents; 
            }
        }


        public override IMyCommandAffinity Affinity
        {
            get 
            {
                if (_affinity == null)
                {
                    _affinity = new MyAutoTextAffinity();
                }
                return _affinity; 
            }
        }
    }

}
