/*
 * Adapts a C# Action to an Android animator listener: the action runs each time the animator
 * reports its end, while start, repeat and cancel events are ignored.
 */
using Android.Animation;
using System;

namespace WorkSpacesClient.Droid.Util
{
    public class AnimationEndListener : Java.Lang.Object, Animator.IAnimatorListener
    {
        private readonly Action _action;

        public AnimationEndListener(Action action)
        {
            _action = action;
        }

        public void OnAnimationEnd(Animator animation)
        {
            _action();
        }

        public void OnAnimationCancel(Animator animation) { }
        public void OnAnimationRepeat(Animator animation) { }
        public void OnAnimationStart(Animator animation) { }
    }
}
