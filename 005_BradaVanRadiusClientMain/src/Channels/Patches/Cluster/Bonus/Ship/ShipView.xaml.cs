/*
 * Flies one keyboard-controlled ship on its parent Canvas. A 20 ms render-priority timer runs the
 * physics: it turns, moves and clamps the ship, applies thrust, drag and optional gravity, and
 * advances bullets and smoke particles. Key handlers on the window only set flags that the timer
 * reads, and the ControlSet dependency property picks which key mapping applies. Fire creates
 * bullets straight away, up to a cap. Hit ignores a projectile from this same ship and otherwise
 * wobbles the heading at random for about a second.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using JetBrains.Annotations;
using BradaVan.Common.Audio;
using BradaVan.Common.Audio.Effects;
using BradaVan.Common.Audio.Player;
using BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus;
using BradaVan.Common.Visual.MVVM.AttachedBehaviors.Bonus.Shp;


namespace BradaVan.Radius.Client.Main.Channels.Patches.Cluster.Bonus.Ship
{
    public partial class ShipView : INotifyPropertyChanged, IShp, IHittable
    {
        /// <summary>
        /// The default 0 selects the player 1 keys, because any value except 2 does.
        /// </summary>
        public static readonly DependencyProperty ControlSetProperty =
            DependencyProperty.Register("ControlSet", typeof(int), typeof(ShipView),
                new PropertyMetadata(0, PropertyChangedCallback));
        private static readonly Random Random = new Random((int) DateTime.Now.Ticks);

        /// <summary>
        /// A parent sets ControlSet after the constructor has already picked a mapping, so this
        /// refreshes the choice whenever the value changes.
        /// </summary>
        private static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = ((ShipView) d);
            me.SetControlSet();
        }

        /// <summary>
        /// Offset from the ship's top-left corner to its pivot, used to place bullets at the nose
        /// and smoke at the tail.
        /// </summary>
        private const int CENTER_X = 25;
        private const int CENTER_Y = 25;
        private const double GRAVITY = 0.1;
        /// <summary>
        /// Speed is multiplied by 0.98 each tick, so holding the booster gives a steady state of
        /// 0.98(v+0.3)=v, about 14.7 units per tick.
        /// </summary>
        private const double AIR_RESISTANCE = 0.02;
        private const double ACCELERATION = 0.3;
        /// <summary>
        /// Degrees per tick: at 50 ticks a second, a held turn key gives about 350 degrees a
        /// second.
        /// </summary>
        private const int TURN_ANGLE_INCREMENT = 7;
        private const int SMOKE_CREATION_INTERVAL = 1;

        /// <summary>
        /// Set only by SetControlSet and read by both key handlers.
        /// </summary>
        private ControlSetDefinition _currentControlSet;

        private readonly ControlSetDefinition _player1ControlSet = new ControlSetDefinition
        {
            Left = Key.A,
            Right = Key.D,
            Booster = Key.W,
            Fire = Key.LeftCtrl
        };

        private readonly ControlSetDefinition _player2ControlSet = new ControlSetDefinition
        {
            Left = Key.Left,
            Right = Key.Right,
            Booster = Key.Up,
            Fire = Key.RightCtrl
        };

        /// <summary>
        /// Canvas coordinates, copied to Canvas.Left/Top each tick and starting at 0,0 whatever the
        /// layout says.
        /// </summary>
        private double _leftPos;
        private double _topPos;
        private double _xSpeed;
        private double _ySpeed;
        private int _smokeIntervalCounter;

        private readonly DispatcherTimer _updateTimer = new DispatcherTimer(DispatcherPriority.Render);

        private Window _window;
        private bool _rightDown;
        private bool _leftDown;
        private bool _boosterDown;
        /// <summary>
        /// Degrees: 0 points up the screen and 180 points down, as GetXVec and GetYVec show.
        /// </summary>
        private double _angle = 180;

        public ShipView()
        {
            InitializeComponent();
            DataContext = this;
            SetControlSet();
            // The window's handlers also see key events already marked handled, so both ships see
            // every key whatever has focus. They and the timer run only while the ship is loaded,
            // so a closed view is released.
            Loaded += (s, e) =>
            {
                // The window can only be found once the view is in the visual tree, which is why
                // this runs on Loaded and not in the constructor.
                _window = Window.GetWindow(this);
                _window?.AddHandler(Keyboard.KeyDownEvent, new KeyEventHandler(KeyDownHandler), true);
                _window?.AddHandler(Keyboard.KeyUpEvent, new KeyEventHandler(KeyUpHandler), true);
                _updateTimer.Start();
            };
            Unloaded += (s, e) =>
            {
                _window?.RemoveHandler(Keyboard.KeyDownEvent, new KeyEventHandler(KeyDownHandler));
                _window?.RemoveHandler(Keyboard.KeyUpEvent, new KeyEventHandler(KeyUpHandler));
                _updateTimer.Stop();
            };
            _updateTimer.Tick += _updateTimer_Tick;
            _updateTimer.Interval = TimeSpan.FromMilliseconds(20);

            _player.Initialize(ContentFormat.Wav11025, TimeSpan.FromMilliseconds(5000));
        }

        public bool GravityEnabled { get; }
        
        private void SetControlSet()
        {
            _currentControlSet = ControlSet == 2 ? _player2ControlSet : _player1ControlSet;
        }

        public int ControlSet
        {
            get => (int) GetValue(ControlSetProperty);
            set => SetValue(ControlSetProperty, value);
        }

        private void _updateTimer_Tick(object sender, EventArgs e)
        {
            var boosterSpeed = _boosterDown ? ACCELERATION : 0;
            double angleIncrement;
            // Holding both turn keys, or neither, cancels the turn.
            if (_leftDown && !_rightDown)
            {
                angleIncrement = -TURN_ANGLE_INCREMENT;
            }
            else if (!_leftDown && _rightDown)
            {
                angleIncrement = TURN_ANGLE_INCREMENT;
            }
            else
            {
                angleIncrement = 0;
            }

            // The tick needs the ship's parent to be a Canvas for its bounds and child lists.
            var canvas = GetCanvas();
            if (angleIncrement != 0)
            {
                // Assigning through Angle raises PropertyChanged, so a bound rotation follows the
                // new heading.
                Angle = _angle += angleIncrement;
            }

            // The move uses last tick's velocity, so thrust, drag and gravity below take effect on
            // the next tick.
            _leftPos += _xSpeed;
            _topPos += _ySpeed;

            // Each edge stops motion only along its own axis. For example, with an 800-wide canvas
            // and a 50-wide ship, left is held at 750 or below.
            if (_leftPos < 0)
            {
                _leftPos = 0;
                _xSpeed = 0;
            }

            if (_topPos < 0)
            {
                _topPos = 0;
                _ySpeed = 0;
            }

            if (_leftPos > canvas.ActualWidth - ActualWidth)
            {
                _leftPos = canvas.ActualWidth - ActualWidth;
                _xSpeed = 0;
            }

            if (_topPos > canvas.ActualHeight - ActualHeight)
            {
                _topPos = canvas.ActualHeight - ActualHeight;
                _ySpeed = 0;
            }

            Canvas.SetLeft(this, _leftPos);
            Canvas.SetTop(this, _topPos);

            // Thrust is applied along the heading: at 90 degrees, GetXVec is 1 and GetYVec about
            // 0, so only xSpeed grows by 0.3.
            _xSpeed += GetXVec() * boosterSpeed;
            _ySpeed += GetYVec() * boosterSpeed;

            // Dead bullets are gathered first so that the list is not changed while it is being
            // searched.
            var deadBullets = _bullets.FindAll(blt => !blt.Progress());
            foreach (var deadBullet in deadBullets)
            {
                _bullets.Remove(deadBullet);
                GetCanvas().Children.Remove(deadBullet.Part);
            }

            _xSpeed *= (1 - AIR_RESISTANCE);
            _ySpeed *= (1 - AIR_RESISTANCE);

            var deadParticles = _smokeParticles.FindAll(p => !p.Progress());
            foreach (var deadParticle in deadParticles)
                {
                    _smokeParticles.Remove(deadParticle);
                    canvas.Children.Remove(deadParticle.Part);
                }

                // With an interval of 1, the counter reaches 0 on every tick, so one particle
                // spawns per boosted tick.
                if (_boosterDown)
                {
                    _smokeIntervalCounter--;
                    if (_smokeIntervalCounter <= 0)
                    {
                        // This is the tail point, the center minus the heading times 25; note that
                        // the top coordinate is passed before the left one.
                        var particle = new SmParticle(_topPos + CENTER_Y - GetYVec() * CENTER_Y,
                            _leftPos + CENTER_X - GetXVec() * CENTER_X, GetCanvas(), _angle);
                        canvas.Children.Add(particle.Part);
                        _smokeParticles.Add(particle);
                        _smokeIntervalCounter = SMOKE_CREATION_INTERVAL;
                    }
                }

                // Gravity is added after drag, so it is not damped on the tick it is added.
                if (GravityEnabled)
                    _ySpeed += GRAVITY;

        }

        /// <summary>
        /// Converts degrees to radians; together with GetYVec, 0 gives (0,-1), straight up, and 90
        /// gives (1,0).
        /// </summary>
        private double GetXVec() => Math.Sin(_angle / 360 * 2 * Math.PI);

        private double GetYVec() => -Math.Cos(_angle / 360 * 2 * Math.PI);

        /// <summary>
        /// WPF repeats KeyDown while a key is held, so a held fire key keeps firing until the
        /// bullet cap is reached.
        /// </summary>
        private void KeyDownHandler(object sender, KeyEventArgs e)
        {
                if (e.Key == _currentControlSet.Left)
                {
                    _leftDown = true;
                }
                else if (e.Key == _currentControlSet.Right)
                {
                    _rightDown = true;
                }

            if (e.Key == _currentControlSet.Booster)
            {
                _boosterDown = true;
            }

            if (e.Key == _currentControlSet.Fire)
            {
                Fire();
            }
        }

        /// <summary>
        /// Fire has no held state, so only the turn and booster flags are cleared.
        /// </summary>
        private void KeyUpHandler(object sender, KeyEventArgs e)
        {
                if (e.Key == _currentControlSet.Left)
                {
                    _leftDown = false;
                }
                else if (e.Key == _currentControlSet.Right)
                {
                    _rightDown = false;
                }

            if (e.Key == _currentControlSet.Booster)
            {
                _boosterDown = false;
            }
        }

        private readonly List<Blt> _bullets = new List<Blt>(10);
        private readonly List<SmParticle> _smokeParticles = new List<SmParticle>(50);
        private readonly SoundEffectPlayer _shotSound = new SoundEffectPlayer("Resources.shot.wav");
        private readonly NAudioPlayer _player = new NAudioPlayer();

        private void Fire()
        {
            const int BULLET_LIMIT = 10;
            // At ten live bullets, presses are ignored until the tick removes spent ones.
            if (_bullets.Count >= BULLET_LIMIT)
                return;
            _shotSound.Play();
            final();


            void final()
            {
                // The bullet starts at the nose, the center plus the heading times 25, and is
                // given this ship as well as the canvas.
                var blt = new Blt(_leftPos + CENTER_X + GetXVec() * CENTER_X,
                    _topPos + CENTER_Y + GetYVec() * CENTER_Y, _angle, 0.0 * _xSpeed, 0.0 * _ySpeed, GetCanvas(), this);
                _bullets.Add(blt);

                GetCanvas().Children.Add(blt.Part);
            }
        }

        /// <summary>
        /// Returns null when the parent is anything other than a Canvas.
        /// </summary>
        private Canvas GetCanvas()
        {
            if (Parent is Canvas canvas)
                return canvas;
            return null;
        }

        public double Angle
        {
            get => _angle;
            set
            {
                _angle = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each accepted hit starts its own timer, so hits that come close together stack their
        /// wobbles.
        /// </summary>
        public HitResult Hit(IProjectile bullet)
        {
            // A projectile from this same ship gets Fail and no effect.
            if (Equals(bullet.Ship, this))
                return HitResult.Fail;
            const int RANDOMIZER = 20;
            const int RANDOM_MOVEMENT_COUNT = 50;
            const int RANDOM_MOVE_INTERVAL = 20;
            var movementsLeft = RANDOM_MOVEMENT_COUNT;
            var hitTimer = new DispatcherTimer(DispatcherPriority.Render)
            {
                Interval = TimeSpan.FromMilliseconds(RANDOM_MOVE_INTERVAL)
            };
            hitTimer.Tick += (s, e) =>
            {
                // Random.Next(20) - 10 gives a change of -10 to +9 degrees per tick, which also
                // steers any thrust.
                Angle += Random.Next(RANDOMIZER) - RANDOMIZER / 2;


                // The pre-decrement stops the timer after exactly 50 ticks, about one second at 20
                // ms each.
                if ((--movementsLeft) == 0)
                {
                    hitTimer.Stop();
                }
            };
            hitTimer.Start();
            return HitResult.Hit;
        }
    }
}
