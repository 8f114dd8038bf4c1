// Stand-in for the device orientation and store review plugins: the orientation lock is held, the
// store review request is printed.
using System;

namespace Plugin.DeviceOrientation.Abstractions
{
    public enum DeviceOrientations
    {
        Undefined,
        Landscape,
        Portrait
    }

    public interface IDeviceOrientation
    {
        DeviceOrientations LockedOrientation { get; }
        void LockOrientation(DeviceOrientations orientation);
    }
}

namespace Plugin.DeviceOrientation
{
    using Plugin.DeviceOrientation.Abstractions;

    public static class CrossDeviceOrientation
    {
        public static IDeviceOrientation Current { get; } = new Orientation();

        class Orientation : IDeviceOrientation
        {
            public DeviceOrientations LockedOrientation { get; private set; }

            /// <summary>
            /// Only stores the value; unlike the real plugin, no screen is locked to the
            /// orientation.
            /// </summary>
            public void LockOrientation(DeviceOrientations orientation) => LockedOrientation = orientation;
        }
    }
}

namespace Plugin.StoreReview
{
    public interface IStoreReview
    {
        void OpenStoreReviewPage(string appId);
    }

    public static class CrossStoreReview
    {
        public static IStoreReview Current { get; } = new StoreReview();

        class StoreReview : IStoreReview
        {
            /// <summary>
            /// Prints the request instead of opening the app's store page as the real plugin does.
            /// </summary>
            public void OpenStoreReviewPage(string appId) => Console.WriteLine("[Store] review page of " + appId);
        }
    }
}
