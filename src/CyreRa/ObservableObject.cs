namespace CyreRa {
	/// <summary>
	/// Wraps a value so a subscriber can veto each assignment before it is stored.
	/// </summary>
	public class ObservableObject<T> {
		T _obj;
		// Create a delegate
		public delegate bool PropertyChangedDelegate(T original, T changed);

		// Create a event for the delegate
		public event PropertyChangedDelegate OnChange;

		public T Value {
			set {
				if (OnChange != null) {
					// With several handlers only the last one's return value decides.
					// Returning false keeps the old value; the constructor bypasses the check.
					if (OnChange(_obj, value) == false)
						return;
				}

				_obj = value;
			}

			get {
				return _obj;
			}
		}

		public ObservableObject(T ob) {
			_obj = ob;
		}
	}
}
