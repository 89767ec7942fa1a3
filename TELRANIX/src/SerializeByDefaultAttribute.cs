namespace TELRANIX
{
    /// <summary>
    /// Specifies whether a property should be serialize by default.
    /// </summary>
    [System.AttributeUsage(
        System.AttributeTargets.Property)]
    public class SerializeByDefaultProperty :
        System.Attribute
    {
        // Private fields.
	    private bool defaultValue;

        #region Constructors

          /// <summary>
          /// Initializes a new instance of the 
          /// <see cref="TELRANIX.SerializeByDefaultProperty"/> class.
          /// </summary>
          /// <param name="serialize">
          /// <c>true</c> if the value of the marked property
          /// should be seialized; otherwise, <c>false</c>.
          /// </param>
	    public SerializeByDefaultProperty(
            bool serialize)
	    {
            // The value is fixed here at construction; the private setter means reflection readers
            // always see the flag passed in the attribute usage, and it cannot be changed later.
            this.SerializeByDefault = serialize;
	    }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets a value indicating whether the property should be serialized
        /// by default.
        /// </summary>
        public bool SerializeByDefault
        {
            get { return this.defaultValue; }
            // Kept private so an attribute instance stays read-only once created.
            private set { this.defaultValue = value; }
        }

        #endregion
    }

    /// <summary>
    /// Specifies whether a widget should be serialize by default.
    /// </summary>
    [System.AttributeUsage(
        System.AttributeTargets.Class)]
    public class SerializeByDefaultWidget :
        System.Attribute
    {
        // Private fields.
	    private bool defaultValue;

        #region Constructors

          /// <summary>
          /// Initializes a new instance of the 
          /// <see cref="TELRANIX.SerializeByDefaultWidget"/> class.
          /// </summary>
          /// <param name="serialize">
          /// <c>true</c> if the value of the marked class
          /// should be seialized; otherwise, <c>false</c>.
          /// </param>
	    public SerializeByDefaultWidget(
            bool serialize)
	    {
            // Same rule as the property marker: the flag is set once from the attribute argument,
            // and this attribute applies only to classes, so it marks widget types rather than
            // members.
            this.SerializeByDefault = serialize;
	    }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets a value indicating whether the class should be serialized
        /// by default.
        /// </summary>
        public bool SerializeByDefault
        {
            get { return this.defaultValue; }
            // Kept private so an attribute instance stays read-only once created.
            private set { this.defaultValue = value; }
        }

        #endregion
    }
}
