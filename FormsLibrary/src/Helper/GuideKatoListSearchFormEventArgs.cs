/*
 * Carries a search with its button result: a search string plus an optional numeric code and an
 * optional language, each null when not given. All setters are internal, so other assemblies see
 * the values as read-only.
 */
using System;
using FormsLibrary.Enums;

namespace FormsLibrary.Helper
{
    public class GuideKatoListSearchFormEventArgs : EventArgs
    {
        public GuideKatoListSearchFormEventArgs(ResultClick resultClick, string searchString, int? searchCode,
                                                int? language)
        {
            ResultClick = resultClick;
            SearchString = searchString;
            SearchCode = searchCode;
            Language = language;
        }

        public ResultClick ResultClick { get; internal set; }

        public string SearchString { get; internal set; }

        public int? SearchCode { get; internal set; }

        public int? Language { get; internal set; }
    }
}
