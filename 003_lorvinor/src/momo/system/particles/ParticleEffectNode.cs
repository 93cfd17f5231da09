namespace momo.system.particles
{
	/// <summary>
	/// A node that plays a particle effect made of child nodes: the creator function builds the
	/// particle nodes (called with the count), and the animation function places each of them for
	/// the effect progress, called as (progress, particleIndex, particleCount, this node).
	/// start emits the particles, stop ends emission (particles already out keep moving), and when
	/// the effect duration (cut to timeLimit seconds when set) has passed the complete callback runs once.
	/// </summary>
	public class ParticleEffectNode : global::Evtero.Scene.V3.ContainerNode
	{
		public ParticleEffectNode(global::Evtero.Game game, global::haxe.lang.Function particlesCreator) : base(game)
		{
			this._particlesCreator = particlesCreator;
			this._particles = new global::Array<object>();
			this.timeLimit = -1.0;
		}
		
		
		public global::haxe.lang.Function _particlesCreator;
		
		public global::haxe.lang.Function _animation;
		
		public global::haxe.lang.Function _onComplete;
		
		public global::Array<object> _particles;
		
		public int _duration;
		
		public int _maxParticles;
		
		public double _elapsed;
		
		public bool _running;
		
		public bool _emitting;
		
		// Seconds after which the effect ends; a negative value leaves the effect duration alone.
		public double timeLimit;
		
		public virtual void startEffectAnimation(int duration, global::haxe.lang.Function animation, global::haxe.lang.Null<int> maxParticles, global::haxe.lang.Function onComplete)
		{
			this._duration = duration;
			this._animation = animation;
			// A missing count gives a single particle.
			this._maxParticles = ( (maxParticles.hasValue) ? (maxParticles.value) : (1) );
			this._onComplete = onComplete;
		}
		
		
		public virtual void start()
		{
			this.removeParticles();
			this._elapsed = 0.0;
			this._running = true;
			this._emitting = true;
			global::Array<object> created = ((global::Array<object>) (this._particlesCreator.__hx_invoke1_o(((double) (this._maxParticles) ), global::haxe.lang.Runtime.undefined)) );
			int i = 0;
			while (( i < created.length )) {
				global::Evtero.Scene.V3.AbstractNode particle = ((global::Evtero.Scene.V3.AbstractNode) (created[i]) );
				this._particles.push(particle);
				this.AddChild(particle);
				i++;
			}
			
			this.placeParticles(0.0);
		}
		
		
		public virtual void stop()
		{
			this._emitting = false;
		}
		
		
		public virtual void removeParticles()
		{
			this._running = false;
			int i = 0;
			while (( i < this._particles.length )) {
				this.RemoveChild(((global::Evtero.Scene.V3.AbstractNode) (this._particles[i]) ), global::Evtero.Components.ComponentRemoveMode.Dispose);
				i++;
			}
			
			this._particles = new global::Array<object>();
		}
		
		
		public virtual void placeParticles(double progress)
		{
			if (( this._animation == null )) {
				return;
			}
			
			int count = this._particles.length;
			int i = 0;
			while (( i < count )) {
				global::Evtero.Scene.V3.AbstractNode particle = ((global::Evtero.Scene.V3.AbstractNode) (this._particles[i]) );
				particle.TransformModel.Position = ((global::Evtero.Vector2D) (this._animation.__hx_invoke4_o(progress, global::haxe.lang.Runtime.undefined, ((double) (i) ), global::haxe.lang.Runtime.undefined, ((double) (count) ), global::haxe.lang.Runtime.undefined, 0.0, this)) );
				i++;
			}
		}
		
		
		public override void Update(global::Evtero.GameTime time, global::Evtero.Models.TransformModel transformModel, global::Evtero.Models.AbstractModel[] customModels)
		{
			if (this._running) {
				this._elapsed += time.ElapsedTime.TotalMilliseconds;
				double length = ( (( this.timeLimit >= 0 )) ? (global::System.Math.Min(((double) (this._duration) ), ( this.timeLimit * 1000 ))) : (((double) (this._duration) )) );
				double progress = ( (( length > 0 )) ? (global::System.Math.Min(1.0, ( this._elapsed / length ))) : (1.0) );
				this.placeParticles(progress);
				if (( progress >= 1.0 )) {
					this._running = false;
					this._emitting = false;
					if (( this._onComplete != null )) {
						this._onComplete.__hx_invoke0_o();
					}
					
				}
				
			}
			
			base.Update(time, transformModel, customModels);
		}
		
		
	}
}
