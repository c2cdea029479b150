namespace FormsLibrary.FormsData
{
    /// <summary>
    /// Основновные данные для формы ShowClientFormsForm
    /// </summary>
    public class ShowClientFormsFormData 
    {
        /// <summary>
        /// Name of the form being shown. Null unless set.
        /// </summary>
        public string FormName { get; set; }
    }
}
