/*
 * Vertical list scrolling that snaps to fixed table positions. Down, Move and Up drive a state
 * machine: 0 idle, 1 dragging, 2 released, 3 snapping. Dragging moves the content with edge
 * resistance and builds a velocity in _acceleration. A frame pulse calls onUpdate, which after
 * release picks a target table from that velocity and animates _currPos.Y to it until stop reports
 * the scroll finished. Offsets are kept positive and passed to OnChangePosition negated.
 */
using haxe.root;

namespace lorvinor.presenters
{
	public class RoomListScrollBehaviour : Evtero.Scene.ScrollBehavior
	{
		public RoomListScrollBehaviour(Evtero.IFramePulse pulse, Array<double> tablePositions)
		{
			{
				this._vScrolled = false;
				this._hScrolled = false;
				this._acceleration = default(Evtero.Vector2D);
				this._currPos = default(Evtero.Vector2D);
				this._delta = default(Evtero.Vector2D);
				this._tablePositions = tablePositions;
				// _tablePositions is expected to be ascending with at least one entry. The far
				// drag limit is the last position plus 8.
				this._lastTablePosition = this._tablePositions[this._tablePositions.length - 1] + 8;
				this.springStiffness = 6;
				this.damping = 2;
				this.resistance = 200;
				this.scrollThreshold = 0.01;
				// Subscribes via WeakEventHandler.Make, with updateHandler forwarding each frame
				// to onUpdate and removeHandler detaching it.
				pulse.FramePulsate += ((System.Action<float>) (Evtero.Utils.WeakEventHandler.Make<Evtero.IFramePulse,RoomListScrollBehaviour,float>(pulse, this, new System.Action<RoomListScrollBehaviour, float>(this.updateHandler), new System.Action<Evtero.IFramePulse, System.Action<float>>(this.removeHandler))) );
				this._animator = new evtero.ext.utils.Animator(pulse);
				this._state = 0;
			}
		}
		
		
		public double springStiffness;
		
		public double damping;
		
		public double resistance;
		
		public double scrollThreshold;
		
		public Evtero.Vector2D _delta;
		
		public Evtero.Vector2D _currPos;
		
		public Evtero.Vector2D _acceleration;
		
		public int _state;
		
		public bool _hScrolled;
		
		public bool _vScrolled;
		
		public Array<double> _tablePositions;
		
		public evtero.ext.utils.Animator _animator;
		
		public bool _animationInProgress;
		
		public double _lastTablePosition;
		
		public double _targetPosition;
		
		public int _targetIndex;
		
		public virtual void updateHandler(RoomListScrollBehaviour c, float p)
		{
			c.onUpdate(((double) (p) ));
		}
		
		
		public virtual void removeHandler(Evtero.IFramePulse s, System.Action<float> e)
		{
			s.FramePulsate -= e;
		}
		
		public override void Cancel()
		{
			// Drops the velocity and returns to idle, but leaves _animationInProgress and the
			// animator untouched.
			Evtero.Vector2D zero = Evtero.Vector2D.Zero;
			this._acceleration = new Evtero.Vector2D(zero.X, zero.Y);
			this._state = 0;
		}
		
		
		public override void Down(Evtero.Vector2D position)
		{
			this._currPos = new Evtero.Vector2D(position.X, position.Y);
			Evtero.Vector2D zero = Evtero.Vector2D.Zero;
			this._acceleration = new Evtero.Vector2D(zero.X, zero.Y);
			this._state = 1;
			this._animationInProgress = false;
		}
		
		
		public override void Move(Evtero.Vector2D position, float dx, float dy, float dt)
		{
			if (this._state == 1)
			{
				this._animator.Dispose();
				Evtero.Vector2D res = new Evtero.Vector2D();
				if (this._hScrolled)
				{
					// calculateResistance scales the step. It is 1 inside bounds or when moving
					// back in, and shrinks toward 0 past the lower bound. It is 0 when pushing
					// past the upper bound, which for vertical dragging is _lastTablePosition.
					float x = ((float) (this.calculateResistance(position.X, dx, this._delta.X, 0) * dx) );
					res.X = x;
				}
				
				if (this._vScrolled)
				{
					float y = ((float) (this.calculateResistance(position.Y, dy, this._delta.Y, this._lastTablePosition) * dy) );
					res.Y = y;
				}
				
				this._currPos = Evtero.Vector2D.Add(position, res);
				// Velocity is the step scaled by 1000/dt, with dt clamped to at least 1: a 5-unit
				// step with dt 16 adds 312.5.
				double newTime = 1000 / System.Math.Max((double) dt, 1);
				Evtero.Vector2D tmp = Evtero.Vector2D.Multiply(res, ((float) (newTime) ));
				Evtero.Vector2D result;
				Evtero.Vector2D.Add(ref this._acceleration, ref tmp, out result);
				this._acceleration = result;
				Evtero.Vector2D posIndicies = new Evtero.Vector2D(-this._currPos.X, -this._currPos.Y);
				this.OnChangePosition(posIndicies);
			}
			
		}
		
		
		public override void Up(Evtero.Vector2D position, float dx, float dy, float dt)
		{
			if ((this._state == 1) && ( ! this._animationInProgress))
			{
				// On release the last step is added again, but with 0 as the vertical upper bound.
				// If a snap is running, the release only moves to state 3 and the animation
				// finishes the scroll.
				double newTime = 1000 / System.Math.Max((double) dt, 1);
				Evtero.Vector2D result = new Evtero.Vector2D();
				if (this._hScrolled)
				{
					float x = ((float) (this.calculateResistance(position.X, dx, this._delta.X, 0) * dx * newTime) );
					result.X = x;
				}
				
				if (this._vScrolled)
				{
					float y = ((float) (this.calculateResistance(position.Y, dy, this._delta.Y, 0) * dy * newTime) );
					result.Y = y;
				}
				
				Evtero.Vector2D newAcceleration;
				Evtero.Vector2D.Add(ref this._acceleration, ref result, out newAcceleration);
				this._acceleration = newAcceleration;
				this._state = 2;
			}
			 else if ((this._state == 1) && this._animationInProgress)
			{
				this._state = 3;
			}
			
		}
		
		
		public override void SetParams(Evtero.Size scrollSize, Evtero.Size contentSize)
		{
			float _x;
			if (contentSize.Width <= scrollSize.Width)
			{
				_x = 0;
			}
			 else
			{
				_x = scrollSize.Width - contentSize.Width;
			}
			
			this._delta.X = _x;
			float _y;
			if (contentSize.Height <= scrollSize.Height)
			{
				_y = 0;
			}
			 else
			{
				// _delta holds the most negative allowed offset per axis, with 30 extra
				// vertically: a 600 viewport with 1000 content gives -430.
				_y = scrollSize.Height - contentSize.Height - 30;
			}
			
			this._delta.Y = _y;
			this._hScrolled = contentSize.Width > scrollSize.Width;
			this._vScrolled = contentSize.Height > scrollSize.Height;
		}
		
		
		public virtual void onUpdate(double time)
		{
			if (this._state == 1)
			{
				Evtero.Vector2D result;
				// While dragging, velocity halves every frame, so only recent movement counts at
				// release.
				Evtero.Vector2D.Multiply(ref this._acceleration, ((float) (0.5) ), out result);
				this._acceleration = result;
			}
			 else if (this._state == 2)
			{
				int currentTableIndex = this.getCurrentTableIndex();
				// With no vertical velocity the list snaps to the nearest table. Otherwise it
				// moves to the velocity's target, or stops if it already sits exactly on it. Every
				// path leaves state 2, so this runs once per release.
				if (this._acceleration.Y == 0)
				{
					this.animateTableMoving(currentTableIndex);
				}
				 else
				{
					int targetIndex = this.calcTargeIndex(((double) (this._acceleration.Y) ));
					if (targetIndex == currentTableIndex)
					{
						if (this._currPos.Y != this._tablePositions[currentTableIndex])
						{
							this.animateTableMoving(currentTableIndex);
						}
						 else
						{
							this.stop();
						}
						
					}
					 else
					{
						this.animateTableMoving(targetIndex);
					}
					
				}
				
			}
		}
		
		
		public virtual int calcTargeIndex(double acceleration)
		{
			int currentTableIndex = this.getCurrentTableIndex();
			int power = 0;
			// Flings faster than 10000 move two tables and slower ones one; positive velocity
			// moves toward higher indexes.
			if (System.Math.Abs(acceleration) > 10000)
			{
				power = 2;
			}
			 else
			{
				power = 1;
			}
			
			if (acceleration > 0)
			{
				return this.calcTagetIndexUpMoving(currentTableIndex, power);
			}
			 else if (acceleration < 0)
			{
				return this.calcTagetIndexDownMoving(currentTableIndex, power);
			}
			
			return 0;
		}
		
		
		public virtual int calcTagetIndexUpMoving(int currentIndexPosition, int power)
		{
			int candidateTableIndex = currentIndexPosition + power;
			// The step shrinks until the index fits: current 1 with power 2 in three tables tries
			// 3, then 2.
			for (; (power > 0) && (candidateTableIndex > (this._tablePositions.length - 1)); )
			{
				power--;
				candidateTableIndex = currentIndexPosition + power;
			}
			
			return candidateTableIndex;
		}
		
		
		public virtual int calcTagetIndexDownMoving(int currentIndexPosition, int power)
		{
			int candidateTableIndex = currentIndexPosition - power;
			// Same clamp at the low end: current 0 with power 2 tries -2, then -1, then 0.
			for (; (power > 0) && (candidateTableIndex < 0); )
			{
				power--;
				candidateTableIndex = currentIndexPosition - power;
			}
			
			return candidateTableIndex;
		}
		
		
		public virtual void animateTableMoving(int targetIndex)
		{
			// State 3 is set first, so Up and stop treat the list as snapping. The animator gets a
			// 300-long interpolation from the current y to the target, with updatePosition,
			// outInterpolation and stop as closures.
			this._state = 3;
			this._animationInProgress = true;
			this._targetIndex = targetIndex;
			this._targetPosition = this._tablePositions[this._targetIndex];
			this._animator.interpolation<float>(300, ((float) (this._currPos.Y) ), ((float) (this._targetPosition) ), new haxe.lang.Closure(this, "updatePosition", 2397138), new haxe.lang.Closure(this, "outInterpolation", 1686216630), null, new haxe.lang.Closure(this, "stop", 1281093634));
		}
		
		
		public virtual int getCurrentTableIndex()
		{
			double posReal = ((double) (this._currPos.Y) );
			// Positions past either end clamp to the first or last index. Otherwise the nearer
			// bracketing table wins, and ties go to the higher one: tables 0, 500 and 1000 with y
			// 300 give index 1.
			if (posReal <= this._tablePositions[0])
			{
				return 0;
			}
			
			int posLength = this._tablePositions.length;
			if (posReal >= this._tablePositions[posLength - 1])
			{
				return posLength - 1;
			}
			
			int index = 0;
			for (; index < posLength; )
			{
				int i = index++;
				if ((this._tablePositions[i] <= posReal) && (posReal <= this._tablePositions[i + 1]))
				{
					if (System.Math.Abs(this._tablePositions[i] - posReal) < System.Math.Abs(this._tablePositions[i + 1] - posReal))
					{
						return i;
					}
					
					return i + 1;
				}
				
			}
			
			// Reached only when no pair brackets the position.
			return 0;
		}
		
		
		public virtual void updatePosition(double value)
		{
			this._currPos.Y = ((float) (value) );
			Evtero.Vector2D pos = Evtero.Vector2D.Multiply(this._currPos, -1f);
			this.OnChangePosition(pos);
		}
		
		
		public virtual void stop()
		{
			// Only a snap lands exactly on the target table; a stop from state 2 keeps the current
			// position. Both paths reset to idle and raise OnScrollFinished.
			if (this._state == 3)
			{
				this._currPos.Y = ((float) (this._tablePositions[this._targetIndex]) );
				Evtero.Vector2D pos = Evtero.Vector2D.Multiply(this._currPos, -1f);
				this.OnChangePosition(pos);
			}
			
			this._state = 0;
			this._animationInProgress = false;
			this.OnScrollFinished();
		}
		
		
		public virtual double outInterpolation(double startValue, double endValue, double time)
		{
			// Sine ease-out: time 0 gives start, time 1 gives end, and time 0.5 lands about 71% of
			// the way.
			return (endValue - startValue) * System.Math.Sin(time * (System.Math.PI / 2)) + startValue;
		}
		
		
		public virtual double calculateResistance(double v, double direction, double min, double max)
		{
			double r = 0;
			// Past max moving forward, r equals resistance, so the factor is 0. Past min moving
			// backward, the factor falls linearly: with resistance 200, 50 past min gives 0.75,
			// and 200 or more gives 0.
			if ((v > max) && (direction > 0))
			{
				r = this.resistance;
			}
			 else if ((v < min) && (direction < 0))
			{
				r = min - v;
			}
			 else
			{
				return 1;
			}
			
			if (this.resistance > r)
			{
				return (this.resistance - r) / this.resistance;
			}
			
			return 0;
		}
		
	}
}
