// The state of the in-app store: Initializestore starts a purchase or a restore only while it is Ready.
public enum StoreStatus {
	NotReady,
	Ready,
	Busy
}
