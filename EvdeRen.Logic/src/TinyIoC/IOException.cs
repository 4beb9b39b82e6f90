namespace TinyIoC
{
    /// <summary>
    /// Action to take when registering a class that has already been registered as multi-instance.
    /// </summary>
    public enum DuplicateImplementationActions
    {
        /// <summary>
        /// Register the new type.
        /// </summary>
        RegisterSingle,

        /// <summary>
        /// Register the new type as multi-instance.
        /// </summary>
        RegisterMultiple,

        Fail
    }


    /// <summary>
    /// Action to take when we cannot resolve a named registration
    /// </summary>
    public enum NamedResolutionFailureActions
    {
        /// <summary>
        /// Attempt to resolve the unnamed (default) registration, then fail via <see cref="UnregisteredResolutionActions"/> if this fails.
        /// </summary>
        AttemptUnnamedResolution,

        /// <summary>
        /// Fail immediately
        /// </summary>
        Fail
    }

    /// <summary>
    /// Action to take when requested type cannot be resolved
    /// </summary>
    public enum UnregisteredResolutionActions
    {
        /// <summary>
        /// Attempt resolution of type, even if unregistered, fail if resolution fails.
        /// </summary>
        AttemptResolve,

        /// <summary>
        /// Fail immediately
        /// </summary>
        Fail,

        GenericsOnly
    }
}
