namespace atlas.Helpers
{
    /// <summary>
    /// The kinds of question a questionnaire holds (Question.QuestionType).
    /// </summary>
    public enum QuestionnaireQuestionTypes
    {
        Instructional,
        InformationalText,
        ShortAnswer,
        LongAnswer,
        MultipleChoice,
        MultiSelect,
        CheckBox,
        Checkbox,
        DropDown,
        Dropdown,
        Date,
        DateAnswer,
        Email,
        PhoneNumber,
        File,
        FileAccess,
        Upload,
        Photo,
        DigitalSignature
    }
}
