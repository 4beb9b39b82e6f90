// Stand-in of Android (Mono.Android): animators played together; they all jump to their ends.
using System.Collections.Generic;

namespace Android.Animation
{
    /// <summary>
    /// Children jump to end values at once, with no timing, unlike Android.
    /// </summary>
    public sealed class AnimatorSet : Animator
    {
        private readonly List<Animator> children = new List<Animator>();

        public void PlayTogether(params Animator[] items)
        {
            children.AddRange(items);
        }

        public override void SetTarget(Java.Lang.Object target)
        {
            foreach (var child in children)
            {
                child.SetTarget(target);
            }
        }

        internal override void Jump()
        {
            foreach (var child in children)
            {
                child.Jump();
            }
        }
    }
}
