using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace BradaVan.Global.Tools{
    /// <summary>
    /// Shares one object per key among many registration handles and disposes it when the last
    /// handle for that key is deregistered.
    /// </summary>
    public abstract class RegistrationManager<TObjectKey, TObject>
        where TObject : IDisposable{
        private readonly ConcurrentDictionary<TObjectKey, TObject> _objects = new ConcurrentDictionary<TObjectKey, TObject>();
        private readonly ConcurrentDictionary<Guid, TObjectKey> _registrationsById = new ConcurrentDictionary<Guid, TObjectKey>();
        private readonly ConcurrentDictionary<TObjectKey, List<Guid>> _registrationsByClient = new ConcurrentDictionary<TObjectKey, List<Guid>>();

        protected abstract TObject CreateObject(TObjectKey key);

        /// <summary>
        /// A handle may be registered only once; reusing a live handle throws. Several handles may
        /// share one key and get the same object. Register and Deregister run one at a time, so an
        /// object is created once per key and never handed out once disposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TObject Register(TObjectKey objectKey, Guid handle){
            if (_registrationsById.ContainsKey(handle)){
                throw new ArgumentException("Invalid registration handle received.");
            }

            _registrationsById.TryAdd(handle, objectKey);

            TObject o;
            // either get existing or create new ...
            if (!_objects.TryGetValue(objectKey, out o)){
                o = CreateObject(objectKey);
                _objects.TryAdd(objectKey, o);

                // TryAdd fails harmlessly if a list for this key already exists, so the existing
                // list is kept and used below.
                _registrationsByClient.TryAdd(objectKey, new List<Guid>()); // may fail, but does not matter ...
            }

            _registrationsByClient[objectKey].Add(handle);

            return o;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Deregister(Guid handle){
            TObjectKey objectKey;
            if (!_registrationsById.TryRemove(handle, out objectKey)){
                return;
            }

            List<Guid> registrations;
            if (!_registrationsByClient.TryGetValue(objectKey, out registrations)){
                return;
            }

            // Removing an unknown handle from the list is a no-op; the list itself stays in the
            // dictionary even when it becomes empty.
            registrations.Remove(handle);

            // remove the object if no further users registered for it ...
            TObject obj;
            if (registrations.Count == 0 && _objects.TryGetValue(objectKey, out obj)){
                obj.Dispose();
                TObject dummy;
                _objects.TryRemove(objectKey, out dummy);
            }
        }
    }
}
