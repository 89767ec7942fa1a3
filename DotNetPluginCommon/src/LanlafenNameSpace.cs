namespace DotNetPluginCommon
{
    /// <summary>
    /// نام سیستمهای نرم افزاری
    /// بدون استفاده از جدول سیستم یک عدد برای آنها در نظر گرفته ایم
    /// </summary>
    public enum LanlafenSubsystem
    {
        /// <summary>
        /// سیستم اظهار
        /// </summary>
        FISCAL_SYS = 1,

        /// <summary>
        /// سیستم حسابهای دریافتنی و پرداختنی، چکها و بانکها
        /// </summary>
        CHECK_SYS = 2,

        /// <summary>
        /// سیستم صندوق ها
        /// </summary>
        CASH_SYS = 3,

        /// <summary>
        /// سیستم موجودی کالا
        /// </summary>
        INVENTORY_SYS = 4,

        /// <summary>
        /// سیستم خرید و فروش كالا
        /// </summary>
        SALESPURCHASE_SYS = 5,

        /// <summary>
        /// سیستم هزینه تمام شده
        /// </summary>
        COST_SYS = 6,

        /// <summary>
        /// سیستم بودجه ریزی نقدی
        /// </summary>
        BOOTAN_SYS = 7,

        /// <summary>
        /// سیستم دارایی های ثابت
        /// </summary>
        ASSET_SYS = 8,

        /// <summary>
        /// سیستم گندم
        /// </summary>
        WHEATPURCHASE_SYS = 9,

        /// <summary>
        /// سیستم بودجه ریزی جامع
        /// </summary>
        BUDGET_SYS = 10,

        /// <summary>
        /// نام شناسه برای سیستم سهام که عدد 11 باشد
        /// </summary>
        SAHAM_SYS = 11,

        /// <summary>
        /// نام شناسه برای سیستم تدارکات که عدد 12 باشد
        /// </summary>
        TADAROK_SYS = 12,

        /// <summary>
        /// نام شناسه برای سیستم خدمات که عدد 13 باشد
        /// </summary>
        SERVICE_SYS = 13,

        /// <summary>
        /// نام شناسه برای سیستم حسابداری بهای تمام شده که عدد 14 باشد
        /// </summary>
        COSTACCOUNTING_SYS = 14,

        /// <summary>
        /// سیستم حقوق و دستمزد
        /// </summary>
        PAYROLL_SYS = 100,

        /// <summary>
        /// سیستم کارپردازی
        /// </summary>
        PERSONNEL_SYS = 101,

        /// <summary>
        /// سیستم کارگزینی
        /// </summary>
        KARGOZINI_SYS = 102,

        /// <summary>
        /// سیستم خدمات درمانی
        /// </summary>
        KHADAMATDARMANI_SYS = 103,

        /// <summary>
        /// سیستم مدیریت مالی
        /// </summary>
        FOM_SYS = 150,

        /// <summary>
        /// سیستم دفاتر مالی
        /// </summary>
        FNV_SYS = 151,

        /// <summary>
        /// سیستم مدیریت خرید
        /// </summary>
        POM_SYS = 152,

        /// <summary>
        /// سیستم مدیریت بودجه
        /// </summary>
        BOM_SYS = 153,

        /// <summary>
        /// سیستم هوشمندی تجاری
        /// </summary>
        BI_SYS = 154,

        /// <summary>
        /// سیستم مدیریت فرآیندهای سازمان
        /// </summary>
        WORKFLOW_SYS = 155,

        /// <summary>
        /// سیستم حضور و غیاب
        /// </summary>
        TIMESHEET_SYS = 104,

        /// <summary>
        /// Unlike every other member, this one has no description, and it sits far outside the
        /// 1–14, 100–104 and 150–155 bands used by the other subsystems. The enum does not number
        /// its members in declaration order: TIMESHEET_SYS is 104 even though it is declared after
        /// the 150 group. Callers should therefore go by value, not by position. A new subsystem
        /// must also take a number that no member already uses, because two names with the same
        /// value cannot be told apart once the value is stored.
        /// </summary>
        DASHBOARD_SYS = 1000,
        None = 0, // no subsystem: host-wide forms (002 AdministrateForm access rights)
        GeneralAccounting = 0, // general accounting: the AF_ forms (008 chart config forms)
        Performance = BI_SYS, // KPI (ratio) definitions, opened by 008 XRatioConfig
        Mdse = SALESPURCHASE_SYS, // merchandise sales figures behind 008's merchandise charts
    }

    /// <summary>
    /// نام حقوق دسترسی های موجود برای پلاگین 
    /// </summary>
    public enum LanlafenRight
    {
        /// <summary>
        /// حق دسترسی مشاهده که عدد 1 باشد
        /// </summary>
        PLUGIN_VIEW_RIGHT = 1,

        /// <summary>
        /// حق دسترسی درج که عدد 2 باشد
        /// </summary>
        PLUGIN_APPEND_RIGHT   = 2,
        /// <summary>
        /// حق دسترسی درج که عدد 2 باشد
        /// </summary>
        ARTICLE_APPEND_POS = 2,

        /// <summary>
        /// حق دسترسی ویرایش که عدد 4 باشد
        /// </summary>
        PLUGIN_MODIFY_RIGHT   = 4,
        /// <summary>
        /// حق دسترسی ویرایش که عدد 4 باشد
        /// </summary>
        ARTICLE_MODIFY_POS = 4,

        /// <summary>
        /// حق دسترسی حذف که عدد 8 باشد
        /// </summary>
        PLUGIN_DELETE_RIGHT   = 8,
        /// <summary>
        /// حق دسترسی حذف که عدد 8 باشد
        /// </summary>
        ARTICLE_DELETE_POS = 8,

        /// <summary>
        /// حق دسترسی جستجو که عدد 16 باشد
        /// </summary>
        PLUGIN_SEARCH_RIGHT   = 16,
        /// <summary>
        /// حق دسترسی درج که عدد 16 باشد
        /// </summary>
        DBL_APPEND_POS = 16,

        /// <summary>
        /// حق دسترسی صافی که عدد 32 می باشد
        /// </summary>
        PLUGIN_FILTER_RIGHT   = 32,
        /// <summary>
        /// حق دسترسی ویرایش که عدد 32 باشد
        /// </summary>
        DBL_MODIFY_POS = 32,

        /// <summary>
        /// حق دسترسی چاپ که عدد 64 می باشد
        /// </summary>
        PLUGIN_PRINT_RIGHT = 64,
        /// <summary>
        /// حق دسترسی حذف که عدد 64 باشد
        /// </summary>
        DBL_DELETE_POS = 64,

        /// <summary>
        /// حق دسترسی درج سریال جدید که عدد 64 می باشد
        /// </summary>
        FOM_BL_MERCH_CONTAINERS_APPENDSERIAL = 64,

        /// <summary>
        /// حق دسترسی ذخیره که عدد 128 باشد
        /// </summary>
        DBL_SAVE_POS = 128,

        /// <summary>
        /// حق دسترسی ناوبری که عدد 256 باشد
        /// </summary>
        DBL_NAVIG_POS = 256,

        /// <summary>
        /// حق دسترسي چاپ که عدد 512 باشد
        /// </summary>
        DBL_PRINT_POS = 512

    }
}
