namespace lorvinor.models {
	/// <summary>
	/// The values a slide bar steps through and the one selected; an index past either end selects
	/// the nearest value.
	/// </summary>
	public class SlideBarModel : global::haxe.lang.HxObject {
		public SlideBarModel() {
			this._values = new global::Array<double>();
			this.currentValue = ((double) (0) );
		}
		
		
		public global::Array<double> _values;
		
		public double currentValue;
		
		public virtual void update(global::Array<double> values) {
			this._values = values;
		}
		
		
		public virtual int get_lastIndex() {
			return ( this._values.length - 1 );
		}
		
		
		public virtual double get_lastValue() {
			return this.getValueAtIndex(this.get_lastIndex());
		}
		
		
		public virtual double getValueAtIndex(int index) {
			if (( this._values.length == 0 )) {
				return ((double) (0) );
			}
			
			return this._values[((int) (global::System.Math.Max(0, global::System.Math.Min(index, this.get_lastIndex()))) )];
		}
		
		
		public virtual void selectValueAtIndex(int index) {
			this.currentValue = this.getValueAtIndex(index);
		}
		
		
	}
}
