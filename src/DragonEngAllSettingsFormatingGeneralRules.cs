namespace nasservices {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nas.example/NAS")]
    public class DragonEngAllSettingsFormatingGeneralRules {
        private string formatDateField;
        
        private string formatNumbersField;
        
        private bool abbreviateUnitsOfMeasureField;
        
        private bool abbreviateUnitsOfMeasureFieldSpecified;
        
        private bool expandContractionsField;
        
        private bool expandContractionsFieldSpecified;
        
        private bool twoSpacesAfterPeriodField;
        
        private bool twoSpacesAfterPeriodFieldSpecified;
        
        private bool formatTimesField;
        
        private bool formatTimesFieldSpecified;
        
        private bool formatCommonEngAbbrevsField;
        
        private bool formatCommonEngAbbrevsFieldSpecified;
        
        private bool formatStreetAddressesField;
        
        private bool formatStreetAddressesFieldSpecified;
        
        private bool abbreviateTitlesField;
        
        private bool abbreviateTitlesFieldSpecified;
        
        private bool formatISOCurrencyCodesField;
        
        private bool formatISOCurrencyCodesFieldSpecified;
        
        private bool formatPricesField;
        
        private bool formatPricesFieldSpecified;
        
        private bool formatPhoneNumbersField;
        
        private bool formatPhoneNumbersFieldSpecified;
        
        private bool formatOtherNumbersField;
        
        private bool formatOtherNumbersFieldSpecified;
        
        private bool formatwebEMailAddressesField;
        
        private bool formatwebEMailAddressesFieldSpecified;
        
        private bool prefer5Million5000000Field;
        
        private bool prefer5Million5000000FieldSpecified;
        
        private bool allowPausesInPhrasesField;
        
        private bool allowPausesInPhrasesFieldSpecified;
        
        private string drugNameCapitalizationField;
        
        private string departmentNameCapitalizationField;
        
        private string personNameCapitalizationField;
        
        private bool capitalizeWordAfterNewLineField;
        
        private bool capitalizeWordAfterNewLineFieldSpecified;
        
        private bool capSecondPersonField;
        
        private bool capSecondPersonFieldSpecified;
        
        private bool capThirdPersonField;
        
        private bool capThirdPersonFieldSpecified;
        
        private DragonEngAllSettingsFormatingGeneralRulesFormatRule[] rulesField;

        private string ambiguousNumericStringsField;

        private bool writeSingleDigitPointHyphenatedField;
        
        private bool writeSingleDigitPointHyphenatedFieldSpecified;
        
        private bool formatNumbersAsTimesField;
        
        private bool formatNumbersAsTimesFieldSpecified;
        
        private string writeOclockAsField;
        
        private bool writeNumberAsPoundField;
        
        private bool writeNumberAsPoundFieldSpecified;
        
        private bool writeOneDigitOrdinalsField;
        
        private bool writeOneDigitOrdinalsFieldSpecified;
        
        private string expressionsWithFeetAndInchesField;
        
        private bool useRomanNumeralsForDiabetesField;
        
        private bool useRomanNumeralsForDiabetesFieldSpecified;
        
        private bool writeDegreeSymbolField;
        
        private bool writeDegreeSymbolFieldSpecified;
        
        private bool expectTemperatureInCelsiusField;
        
        private bool expectTemperatureInCelsiusFieldSpecified;
        
        private bool writePercentField;
        
        private bool writePercentFieldSpecified;
        
        private bool writePositiveNegativeBloodTypeField;
        
        private bool writePositiveNegativeBloodTypeFieldSpecified;
        
        private bool hyphenateNumberAndFrenchField;
        
        private bool hyphenateNumberAndFrenchFieldSpecified;
        
        private bool spaceBetweenMMHGField;
        
        private bool spaceBetweenMMHGFieldSpecified;
        
        private bool rewriteCCAsmLField;
        
        private bool rewriteCCAsmLFieldSpecified;
        
        private string writeDashAsField;
        
        private bool writeAPBeforeDiameterField;
        
        private bool writeAPBeforeDiameterFieldSpecified;
        
        private bool removePeriodFromDosageField;
        
        private bool removePeriodFromDosageFieldSpecified;
        
        private bool removeSpacesFromDosageField;
        
        private bool removeSpacesFromDosageFieldSpecified;
        
        private bool treatBracketAsParenthesisField;
        
        private bool treatBracketAsParenthesisFieldSpecified;
        
        private bool treatParaBreaksAsLineBreaksField;
        
        private bool treatParaBreaksAsLineBreaksFieldSpecified;
        
        private bool treatParagraphAsBreakNotWordField;
        
        private bool treatParagraphAsBreakNotWordFieldSpecified;
        
        private bool spellCalyxWithIField;
        
        private bool spellCalyxWithIFieldSpecified;
        
        private bool spellDiscWithKField;
        
        private bool spellDiscWithKFieldSpecified;
        
        private bool spellOrthopdeicsWithAeField;
        
        private bool spellOrthopdeicsWithAeFieldSpecified;
        
        private bool spellBiradsWithoutDashField;
        
        private bool spellBiradsWithoutDashFieldSpecified;
        
        private bool replaceAmpersandField;
        
        private bool replaceAmpersandFieldSpecified;
        
        private bool insert2ndLetterVertebraField;
        
        private bool insert2ndLetterVertebraFieldSpecified;
        
        private bool rewriteOffOfAsOffField;
        
        private bool rewriteOffOfAsOffFieldSpecified;
        
        private bool rewriteDadKidMomField;
        
        private bool rewriteDadKidMomFieldSpecified;
        
        private bool rewriteItoEField;
        
        private bool rewriteItoEFieldSpecified;
        
        private bool rewriteHoursInDosageField;
        
        private bool rewriteHoursInDosageFieldSpecified;
        
        private bool insertCommasOncologyField;
        
        private bool insertCommasOncologyFieldSpecified;
        
        private string insertsIntoOncologyField;
        
        private bool writeAccentedCharsNonaccentedField;
        
        private bool writeAccentedCharsNonaccentedFieldSpecified;
        
        private bool expandDosageAbbrevsField;
        
        private bool expandDosageAbbrevsFieldSpecified;
        
        private bool autoAddCommasPeriodsField;
        
        private bool autoAddCommasPeriodsFieldSpecified;
        
        private bool capsLockOverridesCapCmdsField;
        
        private bool capsLockOverridesCapCmdsFieldSpecified;
        
        private bool hyphenateVertebraeRangesField;
        
        private bool hyphenateVertebraeRangesFieldSpecified;
        
        private bool placeSlashesBetweenAdjacentVertebraeField;
        
        private bool placeSlashesBetweenAdjacentVertebraeFieldSpecified;


        public string FormatDate {
            get {
                return this.formatDateField;
            }
            set {
                this.formatDateField = value;
            }
        }
        
        
        public string FormatNumbers {
            get {
                return this.formatNumbersField;
            }
            set {
                this.formatNumbersField = value;
            }
        }
        
        
        public bool AbbreviateUnitsOfMeasure {
            get {
                return this.abbreviateUnitsOfMeasureField;
            }
            set {
                this.abbreviateUnitsOfMeasureField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AbbreviateUnitsOfMeasureSpecified {
            get {
                return this.abbreviateUnitsOfMeasureFieldSpecified;
            }
            set {
                this.abbreviateUnitsOfMeasureFieldSpecified = value;
            }
        }
        
        
        public bool ExpandContractions {
            get {
                return this.expandContractionsField;
            }
            set {
                this.expandContractionsField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpandContractionsSpecified {
            get {
                return this.expandContractionsFieldSpecified;
            }
            set {
                this.expandContractionsFieldSpecified = value;
            }
        }
        
        
        public bool TwoSpacesAfterPeriod {
            get {
                return this.twoSpacesAfterPeriodField;
            }
            set {
                this.twoSpacesAfterPeriodField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TwoSpacesAfterPeriodSpecified {
            get {
                return this.twoSpacesAfterPeriodFieldSpecified;
            }
            set {
                this.twoSpacesAfterPeriodFieldSpecified = value;
            }
        }
        
        
        public bool FormatTimes {
            get {
                return this.formatTimesField;
            }
            set {
                this.formatTimesField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormatTimesSpecified {
            get {
                return this.formatTimesFieldSpecified;
            }
            set {
                this.formatTimesFieldSpecified = value;
            }
        }
        
        
        public bool FormatCommonEngAbbrevs {
            get {
                return this.formatCommonEngAbbrevsField;
            }
            set {
                this.formatCommonEngAbbrevsField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormatCommonEngAbbrevsSpecified {
            get {
                return this.formatCommonEngAbbrevsFieldSpecified;
            }
            set {
                this.formatCommonEngAbbrevsFieldSpecified = value;
            }
        }
        
        
        public bool FormatStreetAddresses {
            get {
                return this.formatStreetAddressesField;
            }
            set {
                this.formatStreetAddressesField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormatStreetAddressesSpecified {
            get {
                return this.formatStreetAddressesFieldSpecified;
            }
            set {
                this.formatStreetAddressesFieldSpecified = value;
            }
        }
        
        
        public bool AbbreviateTitles {
            get {
                return this.abbreviateTitlesField;
            }
            set {
                this.abbreviateTitlesField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AbbreviateTitlesSpecified {
            get {
                return this.abbreviateTitlesFieldSpecified;
            }
            set {
                this.abbreviateTitlesFieldSpecified = value;
            }
        }
        
        
        public bool FormatISOCurrencyCodes {
            get {
                return this.formatISOCurrencyCodesField;
            }
            set {
                this.formatISOCurrencyCodesField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormatISOCurrencyCodesSpecified {
            get {
                return this.formatISOCurrencyCodesFieldSpecified;
            }
            set {
                this.formatISOCurrencyCodesFieldSpecified = value;
            }
        }
        
        
        public bool FormatPrices {
            get {
                return this.formatPricesField;
            }
            set {
                this.formatPricesField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormatPricesSpecified {
            get {
                return this.formatPricesFieldSpecified;
            }
            set {
                this.formatPricesFieldSpecified = value;
            }
        }
        
        
        public bool FormatPhoneNumbers {
            get {
                return this.formatPhoneNumbersField;
            }
            set {
                this.formatPhoneNumbersField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormatPhoneNumbersSpecified {
            get {
                return this.formatPhoneNumbersFieldSpecified;
            }
            set {
                this.formatPhoneNumbersFieldSpecified = value;
            }
        }
        
        
        public bool FormatOtherNumbers {
            get {
                return this.formatOtherNumbersField;
            }
            set {
                this.formatOtherNumbersField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormatOtherNumbersSpecified {
            get {
                return this.formatOtherNumbersFieldSpecified;
            }
            set {
                this.formatOtherNumbersFieldSpecified = value;
            }
        }
        
        
        public bool FormatwebEMailAddresses {
            get {
                return this.formatwebEMailAddressesField;
            }
            set {
                this.formatwebEMailAddressesField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormatwebEMailAddressesSpecified {
            get {
                return this.formatwebEMailAddressesFieldSpecified;
            }
            set {
                this.formatwebEMailAddressesFieldSpecified = value;
            }
        }
        
        
        public bool Prefer5Million5000000 {
            get {
                return this.prefer5Million5000000Field;
            }
            set {
                this.prefer5Million5000000Field = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Prefer5Million5000000Specified {
            get {
                return this.prefer5Million5000000FieldSpecified;
            }
            set {
                this.prefer5Million5000000FieldSpecified = value;
            }
        }
        
        
        public bool AllowPausesInPhrases {
            get {
                return this.allowPausesInPhrasesField;
            }
            set {
                this.allowPausesInPhrasesField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AllowPausesInPhrasesSpecified {
            get {
                return this.allowPausesInPhrasesFieldSpecified;
            }
            set {
                this.allowPausesInPhrasesFieldSpecified = value;
            }
        }
        
        
        public string DrugNameCapitalization {
            get {
                return this.drugNameCapitalizationField;
            }
            set {
                this.drugNameCapitalizationField = value;
            }
        }
        
        
        public string DepartmentNameCapitalization {
            get {
                return this.departmentNameCapitalizationField;
            }
            set {
                this.departmentNameCapitalizationField = value;
            }
        }
        
        
        public string PersonNameCapitalization {
            get {
                return this.personNameCapitalizationField;
            }
            set {
                this.personNameCapitalizationField = value;
            }
        }
        
        
        public bool CapitalizeWordAfterNewLine {
            get {
                return this.capitalizeWordAfterNewLineField;
            }
            set {
                this.capitalizeWordAfterNewLineField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapitalizeWordAfterNewLineSpecified {
            get {
                return this.capitalizeWordAfterNewLineFieldSpecified;
            }
            set {
                this.capitalizeWordAfterNewLineFieldSpecified = value;
            }
        }
        
        
        public bool CapSecondPerson {
            get {
                return this.capSecondPersonField;
            }
            set {
                this.capSecondPersonField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapSecondPersonSpecified {
            get {
                return this.capSecondPersonFieldSpecified;
            }
            set {
                this.capSecondPersonFieldSpecified = value;
            }
        }
        
        
        public bool CapThirdPerson {
            get {
                return this.capThirdPersonField;
            }
            set {
                this.capThirdPersonField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapThirdPersonSpecified {
            get {
                return this.capThirdPersonFieldSpecified;
            }
            set {
                this.capThirdPersonFieldSpecified = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FormatRule", IsNullable=false)]
        public DragonEngAllSettingsFormatingGeneralRulesFormatRule[] Rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }
        
        
        public string AmbiguousNumericStrings {
            get {
                return this.ambiguousNumericStringsField;
            }
            set {
                this.ambiguousNumericStringsField = value;
            }
        }
        
        
        public bool WriteSingleDigitPointHyphenated {
            get {
                return this.writeSingleDigitPointHyphenatedField;
            }
            set {
                this.writeSingleDigitPointHyphenatedField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WriteSingleDigitPointHyphenatedSpecified {
            get {
                return this.writeSingleDigitPointHyphenatedFieldSpecified;
            }
            set {
                this.writeSingleDigitPointHyphenatedFieldSpecified = value;
            }
        }
        
        
        public bool FormatNumbersAsTimes {
            get {
                return this.formatNumbersAsTimesField;
            }
            set {
                this.formatNumbersAsTimesField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormatNumbersAsTimesSpecified {
            get {
                return this.formatNumbersAsTimesFieldSpecified;
            }
            set {
                this.formatNumbersAsTimesFieldSpecified = value;
            }
        }
        
        
        public string WriteOclockAs {
            get {
                return this.writeOclockAsField;
            }
            set {
                this.writeOclockAsField = value;
            }
        }
        
        
        public bool WriteNumberAsPound {
            get {
                return this.writeNumberAsPoundField;
            }
            set {
                this.writeNumberAsPoundField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WriteNumberAsPoundSpecified {
            get {
                return this.writeNumberAsPoundFieldSpecified;
            }
            set {
                this.writeNumberAsPoundFieldSpecified = value;
            }
        }
        
        
        public bool WriteOneDigitOrdinals {
            get {
                return this.writeOneDigitOrdinalsField;
            }
            set {
                this.writeOneDigitOrdinalsField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WriteOneDigitOrdinalsSpecified {
            get {
                return this.writeOneDigitOrdinalsFieldSpecified;
            }
            set {
                this.writeOneDigitOrdinalsFieldSpecified = value;
            }
        }
        
        
        public string ExpressionsWithFeetAndInches {
            get {
                return this.expressionsWithFeetAndInchesField;
            }
            set {
                this.expressionsWithFeetAndInchesField = value;
            }
        }
        
        
        public bool UseRomanNumeralsForDiabetes {
            get {
                return this.useRomanNumeralsForDiabetesField;
            }
            set {
                this.useRomanNumeralsForDiabetesField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UseRomanNumeralsForDiabetesSpecified {
            get {
                return this.useRomanNumeralsForDiabetesFieldSpecified;
            }
            set {
                this.useRomanNumeralsForDiabetesFieldSpecified = value;
            }
        }
        
        
        public bool WriteDegreeSymbol {
            get {
                return this.writeDegreeSymbolField;
            }
            set {
                this.writeDegreeSymbolField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WriteDegreeSymbolSpecified {
            get {
                return this.writeDegreeSymbolFieldSpecified;
            }
            set {
                this.writeDegreeSymbolFieldSpecified = value;
            }
        }
        
        
        public bool ExpectTemperatureInCelsius {
            get {
                return this.expectTemperatureInCelsiusField;
            }
            set {
                this.expectTemperatureInCelsiusField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpectTemperatureInCelsiusSpecified {
            get {
                return this.expectTemperatureInCelsiusFieldSpecified;
            }
            set {
                this.expectTemperatureInCelsiusFieldSpecified = value;
            }
        }
        
        
        public bool WritePercent {
            get {
                return this.writePercentField;
            }
            set {
                this.writePercentField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WritePercentSpecified {
            get {
                return this.writePercentFieldSpecified;
            }
            set {
                this.writePercentFieldSpecified = value;
            }
        }
        
        
        public bool WritePositiveNegativeBloodType {
            get {
                return this.writePositiveNegativeBloodTypeField;
            }
            set {
                this.writePositiveNegativeBloodTypeField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WritePositiveNegativeBloodTypeSpecified {
            get {
                return this.writePositiveNegativeBloodTypeFieldSpecified;
            }
            set {
                this.writePositiveNegativeBloodTypeFieldSpecified = value;
            }
        }
        
        
        public bool HyphenateNumberAndFrench {
            get {
                return this.hyphenateNumberAndFrenchField;
            }
            set {
                this.hyphenateNumberAndFrenchField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HyphenateNumberAndFrenchSpecified {
            get {
                return this.hyphenateNumberAndFrenchFieldSpecified;
            }
            set {
                this.hyphenateNumberAndFrenchFieldSpecified = value;
            }
        }
        
        
        public bool SpaceBetweenMMHG {
            get {
                return this.spaceBetweenMMHGField;
            }
            set {
                this.spaceBetweenMMHGField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpaceBetweenMMHGSpecified {
            get {
                return this.spaceBetweenMMHGFieldSpecified;
            }
            set {
                this.spaceBetweenMMHGFieldSpecified = value;
            }
        }
        
        
        public bool RewriteCCAsmL {
            get {
                return this.rewriteCCAsmLField;
            }
            set {
                this.rewriteCCAsmLField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RewriteCCAsmLSpecified {
            get {
                return this.rewriteCCAsmLFieldSpecified;
            }
            set {
                this.rewriteCCAsmLFieldSpecified = value;
            }
        }
        
        
        public string WriteDashAs {
            get {
                return this.writeDashAsField;
            }
            set {
                this.writeDashAsField = value;
            }
        }
        
        
        public bool WriteAPBeforeDiameter {
            get {
                return this.writeAPBeforeDiameterField;
            }
            set {
                this.writeAPBeforeDiameterField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WriteAPBeforeDiameterSpecified {
            get {
                return this.writeAPBeforeDiameterFieldSpecified;
            }
            set {
                this.writeAPBeforeDiameterFieldSpecified = value;
            }
        }
        
        
        public bool RemovePeriodFromDosage {
            get {
                return this.removePeriodFromDosageField;
            }
            set {
                this.removePeriodFromDosageField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemovePeriodFromDosageSpecified {
            get {
                return this.removePeriodFromDosageFieldSpecified;
            }
            set {
                this.removePeriodFromDosageFieldSpecified = value;
            }
        }
        
        
        public bool RemoveSpacesFromDosage {
            get {
                return this.removeSpacesFromDosageField;
            }
            set {
                this.removeSpacesFromDosageField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RemoveSpacesFromDosageSpecified {
            get {
                return this.removeSpacesFromDosageFieldSpecified;
            }
            set {
                this.removeSpacesFromDosageFieldSpecified = value;
            }
        }
        
        
        public bool TreatBracketAsParenthesis {
            get {
                return this.treatBracketAsParenthesisField;
            }
            set {
                this.treatBracketAsParenthesisField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TreatBracketAsParenthesisSpecified {
            get {
                return this.treatBracketAsParenthesisFieldSpecified;
            }
            set {
                this.treatBracketAsParenthesisFieldSpecified = value;
            }
        }
        
        
        public bool TreatParaBreaksAsLineBreaks {
            get {
                return this.treatParaBreaksAsLineBreaksField;
            }
            set {
                this.treatParaBreaksAsLineBreaksField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TreatParaBreaksAsLineBreaksSpecified {
            get {
                return this.treatParaBreaksAsLineBreaksFieldSpecified;
            }
            set {
                this.treatParaBreaksAsLineBreaksFieldSpecified = value;
            }
        }
        
        
        public bool TreatParagraphAsBreakNotWord {
            get {
                return this.treatParagraphAsBreakNotWordField;
            }
            set {
                this.treatParagraphAsBreakNotWordField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TreatParagraphAsBreakNotWordSpecified {
            get {
                return this.treatParagraphAsBreakNotWordFieldSpecified;
            }
            set {
                this.treatParagraphAsBreakNotWordFieldSpecified = value;
            }
        }
        
        
        public bool SpellCalyxWithI {
            get {
                return this.spellCalyxWithIField;
            }
            set {
                this.spellCalyxWithIField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpellCalyxWithISpecified {
            get {
                return this.spellCalyxWithIFieldSpecified;
            }
            set {
                this.spellCalyxWithIFieldSpecified = value;
            }
        }
        
        
        public bool SpellDiscWithK {
            get {
                return this.spellDiscWithKField;
            }
            set {
                this.spellDiscWithKField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpellDiscWithKSpecified {
            get {
                return this.spellDiscWithKFieldSpecified;
            }
            set {
                this.spellDiscWithKFieldSpecified = value;
            }
        }
        
        
        public bool SpellOrthopdeicsWithAe {
            get {
                return this.spellOrthopdeicsWithAeField;
            }
            set {
                this.spellOrthopdeicsWithAeField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpellOrthopdeicsWithAeSpecified {
            get {
                return this.spellOrthopdeicsWithAeFieldSpecified;
            }
            set {
                this.spellOrthopdeicsWithAeFieldSpecified = value;
            }
        }
        
        
        public bool SpellBiradsWithoutDash {
            get {
                return this.spellBiradsWithoutDashField;
            }
            set {
                this.spellBiradsWithoutDashField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SpellBiradsWithoutDashSpecified {
            get {
                return this.spellBiradsWithoutDashFieldSpecified;
            }
            set {
                this.spellBiradsWithoutDashFieldSpecified = value;
            }
        }
        
        
        public bool ReplaceAmpersand {
            get {
                return this.replaceAmpersandField;
            }
            set {
                this.replaceAmpersandField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ReplaceAmpersandSpecified {
            get {
                return this.replaceAmpersandFieldSpecified;
            }
            set {
                this.replaceAmpersandFieldSpecified = value;
            }
        }
        
        
        public bool Insert2ndLetterVertebra {
            get {
                return this.insert2ndLetterVertebraField;
            }
            set {
                this.insert2ndLetterVertebraField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Insert2ndLetterVertebraSpecified {
            get {
                return this.insert2ndLetterVertebraFieldSpecified;
            }
            set {
                this.insert2ndLetterVertebraFieldSpecified = value;
            }
        }
        
        
        public bool RewriteOffOfAsOff {
            get {
                return this.rewriteOffOfAsOffField;
            }
            set {
                this.rewriteOffOfAsOffField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RewriteOffOfAsOffSpecified {
            get {
                return this.rewriteOffOfAsOffFieldSpecified;
            }
            set {
                this.rewriteOffOfAsOffFieldSpecified = value;
            }
        }
        
        
        public bool RewriteDadKidMom {
            get {
                return this.rewriteDadKidMomField;
            }
            set {
                this.rewriteDadKidMomField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RewriteDadKidMomSpecified {
            get {
                return this.rewriteDadKidMomFieldSpecified;
            }
            set {
                this.rewriteDadKidMomFieldSpecified = value;
            }
        }
        
        
        public bool RewriteItoE {
            get {
                return this.rewriteItoEField;
            }
            set {
                this.rewriteItoEField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RewriteItoESpecified {
            get {
                return this.rewriteItoEFieldSpecified;
            }
            set {
                this.rewriteItoEFieldSpecified = value;
            }
        }
        
        
        public bool RewriteHoursInDosage {
            get {
                return this.rewriteHoursInDosageField;
            }
            set {
                this.rewriteHoursInDosageField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RewriteHoursInDosageSpecified {
            get {
                return this.rewriteHoursInDosageFieldSpecified;
            }
            set {
                this.rewriteHoursInDosageFieldSpecified = value;
            }
        }
        
        
        public bool InsertCommasOncology {
            get {
                return this.insertCommasOncologyField;
            }
            set {
                this.insertCommasOncologyField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsertCommasOncologySpecified {
            get {
                return this.insertCommasOncologyFieldSpecified;
            }
            set {
                this.insertCommasOncologyFieldSpecified = value;
            }
        }
        
        
        public string InsertsIntoOncology {
            get {
                return this.insertsIntoOncologyField;
            }
            set {
                this.insertsIntoOncologyField = value;
            }
        }
        
        
        public bool WriteAccentedCharsNonaccented {
            get {
                return this.writeAccentedCharsNonaccentedField;
            }
            set {
                this.writeAccentedCharsNonaccentedField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WriteAccentedCharsNonaccentedSpecified {
            get {
                return this.writeAccentedCharsNonaccentedFieldSpecified;
            }
            set {
                this.writeAccentedCharsNonaccentedFieldSpecified = value;
            }
        }
        
        
        public bool ExpandDosageAbbrevs {
            get {
                return this.expandDosageAbbrevsField;
            }
            set {
                this.expandDosageAbbrevsField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ExpandDosageAbbrevsSpecified {
            get {
                return this.expandDosageAbbrevsFieldSpecified;
            }
            set {
                this.expandDosageAbbrevsFieldSpecified = value;
            }
        }
        
        
        public bool AutoAddCommasPeriods {
            get {
                return this.autoAddCommasPeriodsField;
            }
            set {
                this.autoAddCommasPeriodsField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AutoAddCommasPeriodsSpecified {
            get {
                return this.autoAddCommasPeriodsFieldSpecified;
            }
            set {
                this.autoAddCommasPeriodsFieldSpecified = value;
            }
        }
        
        
        public bool CapsLockOverridesCapCmds {
            get {
                return this.capsLockOverridesCapCmdsField;
            }
            set {
                this.capsLockOverridesCapCmdsField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CapsLockOverridesCapCmdsSpecified {
            get {
                return this.capsLockOverridesCapCmdsFieldSpecified;
            }
            set {
                this.capsLockOverridesCapCmdsFieldSpecified = value;
            }
        }
        
        
        public bool HyphenateVertebraeRanges {
            get {
                return this.hyphenateVertebraeRangesField;
            }
            set {
                this.hyphenateVertebraeRangesField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HyphenateVertebraeRangesSpecified {
            get {
                return this.hyphenateVertebraeRangesFieldSpecified;
            }
            set {
                this.hyphenateVertebraeRangesFieldSpecified = value;
            }
        }
        
        
        public bool PlaceSlashesBetweenAdjacentVertebrae {
            get {
                return this.placeSlashesBetweenAdjacentVertebraeField;
            }
            set {
                this.placeSlashesBetweenAdjacentVertebraeField = value;
            }
        }
        
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlaceSlashesBetweenAdjacentVertebraeSpecified {
            get {
                return this.placeSlashesBetweenAdjacentVertebraeFieldSpecified;
            }
            set {
                this.placeSlashesBetweenAdjacentVertebraeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.nas.example/NAS")]
    public class DragonEngAllSettingsFormatingGeneralRulesFormatRule {
        
        private string idField;
        
        private string typeField;
        
        private string origField;
        
        private string finalField;
        
        private bool valueField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Orig {
            get {
                return this.origField;
            }
            set {
                this.origField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Final {
            get {
                return this.finalField;
            }
            set {
                this.finalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public bool Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
}
