namespace nasservices
{
	using System.Xml.Serialization;

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
	public partial class DragonEngAllSettingsUserProfile {
		
		private string languageField;
		
		private string languageAccentField;
		
		private string nameField;
		
		private string gUIDField;
		
		private string[] inputDevicesField;
		
		private string[] languageTopicsField;
		
		/// <remarks/>
		public string Language {
			get {
				return this.languageField;
			}
			set {
				this.languageField = value;
			}
		}
		
		/// <remarks/>
		public string LanguageAccent {
			get {
				return this.languageAccentField;
			}
			set {
				this.languageAccentField = value;
			}
		}
		
		/// <remarks/>
		public string Name {
			get {
				return this.nameField;
			}
			set {
				this.nameField = value;
			}
		}
		
		/// <remarks/>
		public string GUID {
			get {
				return this.gUIDField;
			}
			set {
				this.gUIDField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("Device", IsNullable=false)]
		public string[] InputDevices {
			get {
				return this.inputDevicesField;
			}
			set {
				this.inputDevicesField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("Topic", IsNullable=false)]
		public string[] LanguageTopics {
			get {
				return this.languageTopicsField;
			}
			set {
				this.languageTopicsField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
	public partial class DragonEngAllSettingsPowerMicIISettings {
		
		private bool restrictClientPowerMicSettingField;
		
		private bool restrictClientPowerMicSettingFieldSpecified;
		
		private bool enableTouchPadField;
		
		private DragonEngAllSettingsPowerMicIISettingsGlobalApplicationButtons globalApplicationButtonsField;
		
		private DragonEngAllSettingsPowerMicIISettingsDictationBoxApplicationButtons dictationBoxApplicationButtonsField;
		
		public DragonEngAllSettingsPowerMicIISettings() {
			this.enableTouchPadField = true;
		}
		
		/// <remarks/>
		public bool RestrictClientPowerMicSetting {
			get {
				return this.restrictClientPowerMicSettingField;
			}
			set {
				this.restrictClientPowerMicSettingField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RestrictClientPowerMicSettingSpecified {
			get {
				return this.restrictClientPowerMicSettingFieldSpecified;
			}
			set {
				this.restrictClientPowerMicSettingFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool EnableTouchPad {
			get {
				return this.enableTouchPadField;
			}
			set {
				this.enableTouchPadField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public DragonEngAllSettingsPowerMicIISettingsGlobalApplicationButtons GlobalApplicationButtons {
			get {
				return this.globalApplicationButtonsField;
			}
			set {
				this.globalApplicationButtonsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public DragonEngAllSettingsPowerMicIISettingsDictationBoxApplicationButtons DictationBoxApplicationButtons {
			get {
				return this.dictationBoxApplicationButtonsField;
			}
			set {
				this.dictationBoxApplicationButtonsField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
	public partial class DragonEngAllSettingsPowerMicIISettingsGlobalApplicationButtons {
		
		private string transcribeField;
		
		private string tabBackwardField;
		
		private string tabForwardField;
		
		private string dictateField;
		
		private string rewindField;
		
		private string fastForwardField;
		
		private string stopPlayField;
		
		private string customLeftField;
		
		private string enterSelectField;
		
		private string customRightField;
		
		private string mouseLeftField;
		
		private string mouseRightField;
		
		private string triggerField;
		
		public DragonEngAllSettingsPowerMicIISettingsGlobalApplicationButtons() {
			this.mouseLeftField = "38";
			this.mouseRightField = "39";
			this.triggerField = "38";
		}
		
		/// <remarks/>
		public string Transcribe {
			get {
				return this.transcribeField;
			}
			set {
				this.transcribeField = value;
			}
		}
		
		/// <remarks/>
		public string TabBackward {
			get {
				return this.tabBackwardField;
			}
			set {
				this.tabBackwardField = value;
			}
		}
		
		/// <remarks/>
		public string TabForward {
			get {
				return this.tabForwardField;
			}
			set {
				this.tabForwardField = value;
			}
		}
		
		/// <remarks/>
		public string Dictate {
			get {
				return this.dictateField;
			}
			set {
				this.dictateField = value;
			}
		}
		
		/// <remarks/>
		public string Rewind {
			get {
				return this.rewindField;
			}
			set {
				this.rewindField = value;
			}
		}
		
		/// <remarks/>
		public string FastForward {
			get {
				return this.fastForwardField;
			}
			set {
				this.fastForwardField = value;
			}
		}
		
		/// <remarks/>
		public string StopPlay {
			get {
				return this.stopPlayField;
			}
			set {
				this.stopPlayField = value;
			}
		}
		
		/// <remarks/>
		public string CustomLeft {
			get {
				return this.customLeftField;
			}
			set {
				this.customLeftField = value;
			}
		}
		
		/// <remarks/>
		public string EnterSelect {
			get {
				return this.enterSelectField;
			}
			set {
				this.enterSelectField = value;
			}
		}
		
		/// <remarks/>
		public string CustomRight {
			get {
				return this.customRightField;
			}
			set {
				this.customRightField = value;
			}
		}
		
		/// <remarks/>
		[System.ComponentModel.DefaultValueAttribute("38")]
		public string MouseLeft {
			get {
				return this.mouseLeftField;
			}
			set {
				this.mouseLeftField = value;
			}
		}
		
		/// <remarks/>
		[System.ComponentModel.DefaultValueAttribute("39")]
		public string MouseRight {
			get {
				return this.mouseRightField;
			}
			set {
				this.mouseRightField = value;
			}
		}
		
		/// <remarks/>
		[System.ComponentModel.DefaultValueAttribute("38")]
		public string Trigger {
			get {
				return this.triggerField;
			}
			set {
				this.triggerField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
	public partial class DragonEngAllSettingsPowerMicIISettingsDictationBoxApplicationButtons {
		
		private string transcribeField;
		
		private string tabBackwardField;
		
		private string tabForwardField;
		
		private string dictateField;
		
		private string rewindField;
		
		private string fastForwardField;
		
		private string stopPlayField;
		
		private string customLeftField;
		
		private string enterSelectField;
		
		private string customRightField;
		
		private string mouseLeftField;
		
		private string mouseRightField;
		
		private string triggerField;
		
		public DragonEngAllSettingsPowerMicIISettingsDictationBoxApplicationButtons() {
			this.mouseLeftField = "38";
			this.mouseRightField = "39";
			this.triggerField = "38";
		}
		
		/// <remarks/>
		public string Transcribe {
			get {
				return this.transcribeField;
			}
			set {
				this.transcribeField = value;
			}
		}
		
		/// <remarks/>
		public string TabBackward {
			get {
				return this.tabBackwardField;
			}
			set {
				this.tabBackwardField = value;
			}
		}
		
		/// <remarks/>
		public string TabForward {
			get {
				return this.tabForwardField;
			}
			set {
				this.tabForwardField = value;
			}
		}
		
		/// <remarks/>
		public string Dictate {
			get {
				return this.dictateField;
			}
			set {
				this.dictateField = value;
			}
		}
		
		/// <remarks/>
		public string Rewind {
			get {
				return this.rewindField;
			}
			set {
				this.rewindField = value;
			}
		}
		
		/// <remarks/>
		public string FastForward {
			get {
				return this.fastForwardField;
			}
			set {
				this.fastForwardField = value;
			}
		}
		
		/// <remarks/>
		public string StopPlay {
			get {
				return this.stopPlayField;
			}
			set {
				this.stopPlayField = value;
			}
		}
		
		/// <remarks/>
		public string CustomLeft {
			get {
				return this.customLeftField;
			}
			set {
				this.customLeftField = value;
			}
		}
		
		/// <remarks/>
		public string EnterSelect {
			get {
				return this.enterSelectField;
			}
			set {
				this.enterSelectField = value;
			}
		}
		
		/// <remarks/>
		public string CustomRight {
			get {
				return this.customRightField;
			}
			set {
				this.customRightField = value;
			}
		}
		
		/// <remarks/>
		[System.ComponentModel.DefaultValueAttribute("38")]
		public string MouseLeft {
			get {
				return this.mouseLeftField;
			}
			set {
				this.mouseLeftField = value;
			}
		}
		
		/// <remarks/>
		[System.ComponentModel.DefaultValueAttribute("39")]
		public string MouseRight {
			get {
				return this.mouseRightField;
			}
			set {
				this.mouseRightField = value;
			}
		}
		
		/// <remarks/>
		[System.ComponentModel.DefaultValueAttribute("38")]
		public string Trigger {
			get {
				return this.triggerField;
			}
			set {
				this.triggerField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
	public partial class DragonEngAllSettingsReadOnlyPowerMicIISettings {
		
		private bool restrictClientPowerMicSettingField;
		
		private bool restrictClientPowerMicSettingFieldSpecified;
		
		private bool enableTouchPadField;
		
		private DragonEngAllSettingsReadOnlyPowerMicIISettingsGlobalApplicationButtons globalApplicationButtonsField;
		
		private DragonEngAllSettingsReadOnlyPowerMicIISettingsDictationBoxApplicationButtons dictationBoxApplicationButtonsField;
		
		public DragonEngAllSettingsReadOnlyPowerMicIISettings() {
			this.enableTouchPadField = true;
		}
		
		/// <remarks/>
		public bool RestrictClientPowerMicSetting {
			get {
				return this.restrictClientPowerMicSettingField;
			}
			set {
				this.restrictClientPowerMicSettingField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RestrictClientPowerMicSettingSpecified {
			get {
				return this.restrictClientPowerMicSettingFieldSpecified;
			}
			set {
				this.restrictClientPowerMicSettingFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.ComponentModel.DefaultValueAttribute(true)]
		public bool EnableTouchPad {
			get {
				return this.enableTouchPadField;
			}
			set {
				this.enableTouchPadField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public DragonEngAllSettingsReadOnlyPowerMicIISettingsGlobalApplicationButtons GlobalApplicationButtons {
			get {
				return this.globalApplicationButtonsField;
			}
			set {
				this.globalApplicationButtonsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public DragonEngAllSettingsReadOnlyPowerMicIISettingsDictationBoxApplicationButtons DictationBoxApplicationButtons {
			get {
				return this.dictationBoxApplicationButtonsField;
			}
			set {
				this.dictationBoxApplicationButtonsField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
	public partial class DragonEngAllSettingsReadOnlyPowerMicIISettingsGlobalApplicationButtons {
		
		private string transcribeField;
		
		private string tabBackwardField;
		
		private string tabForwardField;
		
		private string dictateField;
		
		private string rewindField;
		
		private string fastForwardField;
		
		private string stopPlayField;
		
		private string customLeftField;
		
		private string enterSelectField;
		
		private string customRightField;
		
		private string mouseLeftField;
		
		private string mouseRightField;
		
		private string triggerField;
		
		/// <remarks/>
		public string Transcribe {
			get {
				return this.transcribeField;
			}
			set {
				this.transcribeField = value;
			}
		}
		
		/// <remarks/>
		public string TabBackward {
			get {
				return this.tabBackwardField;
			}
			set {
				this.tabBackwardField = value;
			}
		}
		
		/// <remarks/>
		public string TabForward {
			get {
				return this.tabForwardField;
			}
			set {
				this.tabForwardField = value;
			}
		}
		
		/// <remarks/>
		public string Dictate {
			get {
				return this.dictateField;
			}
			set {
				this.dictateField = value;
			}
		}
		
		/// <remarks/>
		public string Rewind {
			get {
				return this.rewindField;
			}
			set {
				this.rewindField = value;
			}
		}
		
		/// <remarks/>
		public string FastForward {
			get {
				return this.fastForwardField;
			}
			set {
				this.fastForwardField = value;
			}
		}
		
		/// <remarks/>
		public string StopPlay {
			get {
				return this.stopPlayField;
			}
			set {
				this.stopPlayField = value;
			}
		}
		
		/// <remarks/>
		public string CustomLeft {
			get {
				return this.customLeftField;
			}
			set {
				this.customLeftField = value;
			}
		}
		
		/// <remarks/>
		public string EnterSelect {
			get {
				return this.enterSelectField;
			}
			set {
				this.enterSelectField = value;
			}
		}
		
		/// <remarks/>
		public string CustomRight {
			get {
				return this.customRightField;
			}
			set {
				this.customRightField = value;
			}
		}
		
		/// <remarks/>
		public string MouseLeft {
			get {
				return this.mouseLeftField;
			}
			set {
				this.mouseLeftField = value;
			}
		}
		
		/// <remarks/>
		public string MouseRight {
			get {
				return this.mouseRightField;
			}
			set {
				this.mouseRightField = value;
			}
		}
		
		/// <remarks/>
		public string Trigger {
			get {
				return this.triggerField;
			}
			set {
				this.triggerField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
	public partial class DragonEngAllSettingsReadOnlyPowerMicIISettingsDictationBoxApplicationButtons {
		
		private string transcribeField;
		
		private string tabBackwardField;
		
		private string tabForwardField;
		
		private string dictateField;
		
		private string rewindField;
		
		private string fastForwardField;
		
		private string stopPlayField;
		
		private string customLeftField;
		
		private string enterSelectField;
		
		private string customRightField;
		
		private string mouseLeftField;
		
		private string mouseRightField;
		
		private string triggerField;
		
		/// <remarks/>
		public string Transcribe {
			get {
				return this.transcribeField;
			}
			set {
				this.transcribeField = value;
			}
		}
		
		/// <remarks/>
		public string TabBackward {
			get {
				return this.tabBackwardField;
			}
			set {
				this.tabBackwardField = value;
			}
		}
		
		/// <remarks/>
		public string TabForward {
			get {
				return this.tabForwardField;
			}
			set {
				this.tabForwardField = value;
			}
		}
		
		/// <remarks/>
		public string Dictate {
			get {
				return this.dictateField;
			}
			set {
				this.dictateField = value;
			}
		}
		
		/// <remarks/>
		public string Rewind {
			get {
				return this.rewindField;
			}
			set {
				this.rewindField = value;
			}
		}
		
		/// <remarks/>
		public string FastForward {
			get {
				return this.fastForwardField;
			}
			set {
				this.fastForwardField = value;
			}
		}
		
		/// <remarks/>
		public string StopPlay {
			get {
				return this.stopPlayField;
			}
			set {
				this.stopPlayField = value;
			}
		}
		
		/// <remarks/>
		public string CustomLeft {
			get {
				return this.customLeftField;
			}
			set {
				this.customLeftField = value;
			}
		}
		
		/// <remarks/>
		public string EnterSelect {
			get {
				return this.enterSelectField;
			}
			set {
				this.enterSelectField = value;
			}
		}
		
		/// <remarks/>
		public string CustomRight {
			get {
				return this.customRightField;
			}
			set {
				this.customRightField = value;
			}
		}
		
		/// <remarks/>
		public string MouseLeft {
			get {
				return this.mouseLeftField;
			}
			set {
				this.mouseLeftField = value;
			}
		}
		
		/// <remarks/>
		public string MouseRight {
			get {
				return this.mouseRightField;
			}
			set {
				this.mouseRightField = value;
			}
		}
		
		/// <remarks/>
		public string Trigger {
			get {
				return this.triggerField;
			}
			set {
				this.triggerField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
	public partial class DragonEngAllSettingsHotKeysSettings {
		
		private string microphoneHotKeyField;
		
		private string correctionHotKeyField;
		
		private string dictationHotKeyField;
		
		private string playbackHotKeyField;
		
		private string fastplaybackHotKeyField;
		
		private string rewindHotKeyField;
		
		private string dictationOnlyHotKeyField;
		
		private string dragonBarHotKeyField;
		
		private string sleepHotKeyField;
		
		private string pressToTalkHotKeyField;
		
		private string autopuncHotKeyField;
		
		private string dictationBoxHotKeyField;
		
		private string transferTextHotKeyField;
		
		private string hiddenModeHotKeyField;
		
		private string selectNextVariableHotKeyField;
		
		private string lightEditorHotKeyField;
		
		/// <remarks/>
		public string microphoneHotKey {
			get {
				return this.microphoneHotKeyField;
			}
			set {
				this.microphoneHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string correctionHotKey {
			get {
				return this.correctionHotKeyField;
			}
			set {
				this.correctionHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string dictationHotKey {
			get {
				return this.dictationHotKeyField;
			}
			set {
				this.dictationHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string playbackHotKey {
			get {
				return this.playbackHotKeyField;
			}
			set {
				this.playbackHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string fastplaybackHotKey {
			get {
				return this.fastplaybackHotKeyField;
			}
			set {
				this.fastplaybackHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string rewindHotKey {
			get {
				return this.rewindHotKeyField;
			}
			set {
				this.rewindHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string dictationOnlyHotKey {
			get {
				return this.dictationOnlyHotKeyField;
			}
			set {
				this.dictationOnlyHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string dragonBarHotKey {
			get {
				return this.dragonBarHotKeyField;
			}
			set {
				this.dragonBarHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string sleepHotKey {
			get {
				return this.sleepHotKeyField;
			}
			set {
				this.sleepHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string pressToTalkHotKey {
			get {
				return this.pressToTalkHotKeyField;
			}
			set {
				this.pressToTalkHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string autopuncHotKey {
			get {
				return this.autopuncHotKeyField;
			}
			set {
				this.autopuncHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string dictationBoxHotKey {
			get {
				return this.dictationBoxHotKeyField;
			}
			set {
				this.dictationBoxHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string transferTextHotKey {
			get {
				return this.transferTextHotKeyField;
			}
			set {
				this.transferTextHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string hiddenModeHotKey {
			get {
				return this.hiddenModeHotKeyField;
			}
			set {
				this.hiddenModeHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string selectNextVariableHotKey {
			get {
				return this.selectNextVariableHotKeyField;
			}
			set {
				this.selectNextVariableHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string LightEditorHotKey {
			get {
				return this.lightEditorHotKeyField;
			}
			set {
				this.lightEditorHotKeyField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.caltevan.com/NAS")]
	public partial class DragonEngAllSettingsReadOnlyHotKeysSettings {
		
		private string microphoneHotKeyField;
		
		private string correctionHotKeyField;
		
		private string dictationHotKeyField;
		
		private string playbackHotKeyField;
		
		private string fastplaybackHotKeyField;
		
		private string rewindHotKeyField;
		
		private string dictationOnlyHotKeyField;
		
		private string dragonBarHotKeyField;
		
		private string sleepHotKeyField;
		
		private string pressToTalkHotKeyField;
		
		private string autopuncHotKeyField;
		
		private string dictationBoxHotKeyField;
		
		private string transferTextHotKeyField;
		
		private string hiddenModeHotKeyField;
		
		private string selectNextVariableHotKeyField;
		
		private string lightEditorHotKeyField;
		
		/// <remarks/>
		public string microphoneHotKey {
			get {
				return this.microphoneHotKeyField;
			}
			set {
				this.microphoneHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string correctionHotKey {
			get {
				return this.correctionHotKeyField;
			}
			set {
				this.correctionHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string dictationHotKey {
			get {
				return this.dictationHotKeyField;
			}
			set {
				this.dictationHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string playbackHotKey {
			get {
				return this.playbackHotKeyField;
			}
			set {
				this.playbackHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string fastplaybackHotKey {
			get {
				return this.fastplaybackHotKeyField;
			}
			set {
				this.fastplaybackHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string rewindHotKey {
			get {
				return this.rewindHotKeyField;
			}
			set {
				this.rewindHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string dictationOnlyHotKey {
			get {
				return this.dictationOnlyHotKeyField;
			}
			set {
				this.dictationOnlyHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string dragonBarHotKey {
			get {
				return this.dragonBarHotKeyField;
			}
			set {
				this.dragonBarHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string sleepHotKey {
			get {
				return this.sleepHotKeyField;
			}
			set {
				this.sleepHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string pressToTalkHotKey {
			get {
				return this.pressToTalkHotKeyField;
			}
			set {
				this.pressToTalkHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string autopuncHotKey {
			get {
				return this.autopuncHotKeyField;
			}
			set {
				this.autopuncHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string dictationBoxHotKey {
			get {
				return this.dictationBoxHotKeyField;
			}
			set {
				this.dictationBoxHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string transferTextHotKey {
			get {
				return this.transferTextHotKeyField;
			}
			set {
				this.transferTextHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string hiddenModeHotKey {
			get {
				return this.hiddenModeHotKeyField;
			}
			set {
				this.hiddenModeHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string selectNextVariableHotKey {
			get {
				return this.selectNextVariableHotKeyField;
			}
			set {
				this.selectNextVariableHotKeyField = value;
			}
		}
		
		/// <remarks/>
		public string LightEditorHotKey {
			get {
				return this.lightEditorHotKeyField;
			}
			set {
				this.lightEditorHotKeyField = value;
			}
		}
	}
}
