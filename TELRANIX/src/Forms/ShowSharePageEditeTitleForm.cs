namespace TELRANIX.Forms
{
    /// <summary>
    /// عنوان تازه برای برگۀ اشتراکی که عنوانش میان برگه‌های کاربر هست
    /// </summary>
    public class ShowSharePageEditeTitleForm : SharePageEditTitleForm
    {
        /// <param name="currentTitle">عنوان برگۀ اشتراکی</param>
        public ShowSharePageEditeTitleForm(string currentTitle)
            : base(currentTitle, currentTitle)
        {
            lblPage.Text = "برگه‌ای با عنوان «" + currentTitle + "» وجود دارد.";
            lblTitle.Text = "عنوان تازۀ برگه:";
            Text = "افزودن برگه از اشتراک ها";
        }

        public string EditPageTitle
        {
            get { return PageTitle; }
        }
    }
}
