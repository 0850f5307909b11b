using System;

namespace OmniDriver
{
	/// <summary>
	/// Summary description for NETExternalTemperature.
	/// </summary>
	public partial class NETExternalTemperature : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged ExternalTemperature.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private ExternalTemperature* _pExternalTemperature;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying ExternalTemperature object.
		/// 
		/// </summary>

		unsafe public NETExternalTemperature(ExternalTemperature *pUnmanagedExternalTemperature)
		{
			// creates a new managed interpretation of the object and constructs it
			_pExternalTemperature=(ExternalTemperature*) NativeMethods.@new((uint) sizeof(ExternalTemperature));

			// If @new returns null, nothing is constructed or assigned. The field stays null,
			// Dispose frees nothing, and every later call passes null to the native side.
			if (_pExternalTemperature!=null)
			{
				// The object is constructed in place over the raw block, and the pointer construct
				// returns is the one kept from here on.
				ExternalTemperature *pTempExternalTemperature=NativeMethods.construct(_pExternalTemperature);
			
				// The constructed pointer replaces the raw one so that delete in Dispose receives
				// the object construct produced. The source pointer is never stored or deleted, so
				// this wrapper owns only its own allocation.
				_pExternalTemperature=pTempExternalTemperature;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempExternalTemperature, pUnmanagedExternalTemperature);
			}
			else
			{
				// On allocation failure the field holds null, and the source object is ignored.
				_pExternalTemperature=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new NETExternalTemperature object 
		/// by constructing the underlying unmanaged ExternalTemperature object.
		/// 
		/// </summary>

		unsafe public NETExternalTemperature()
		{
			// This allocates a fresh native block that this wrapper owns until Dispose.
			_pExternalTemperature=(ExternalTemperature*) NativeMethods.@new((uint) sizeof(ExternalTemperature));


			// A null block skips construction and leaves the wrapper holding null.
			if (_pExternalTemperature!=null)
			{
				// Construction happens in place, and the returned pointer becomes the owned one.
				ExternalTemperature *pTempExternalTemperature=NativeMethods.construct(_pExternalTemperature);

				// Dispose later deletes this constructed pointer, not the raw block from @new.
				_pExternalTemperature=pTempExternalTemperature;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				// Keeping null here is what lets Dispose skip delete for a wrapper that never got
				// an object.
				_pExternalTemperature=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged ExternalTemperature.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public ExternalTemperature *getPointerToUnmanagedObject()
		{
			// This returns the owned pointer itself. It stays owned by this wrapper, which deletes
			// it in Dispose. A pointer taken before Dispose refers to freed memory afterwards, and
			// after Dispose this returns null.
			return _pExternalTemperature;
		}

		/// <summary>
		/// 
		/// This method returns the temperature in C (Celcius) of the
		/// external temperature peripheral.
		/// 
		/// </summary>

		unsafe public double getExternalTemperatureCelsius()
		{
			// The Celsius value is returned exactly as the native call gives it; no unit
			// conversion happens in this wrapper.
			return NativeMethods.getExternalTemperatureCelsius(_pExternalTemperature);
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			// Dispose(true) releases the native object before finalization is suppressed.
			Dispose(true);
			// This runs only after Dispose(true) returns. If the release throws, the instance has
			// not yet been excluded from finalization.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposing flag is never consulted, so the same native release runs for both values.
		/// </summary>
		unsafe protected virtual void Dispose(bool disposing)
		{
			// The null check makes a second Dispose a no-op. It also skips instances whose
			// allocation returned null.
			if (_pExternalTemperature != null)
			{
				// This is the only place the object allocated in a constructor is released. The
				// pointer passed is the one construct returned.
				NativeMethods.delete(_pExternalTemperature);
				// Clearing the field right after delete stops a repeated Dispose from deleting the
				// same block twice.
				_pExternalTemperature = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace
namespace OmniDriver
{
	/// <summary>
	/// Summary description for NETExternalTemperatureWrapper.
	/// </summary>
	public partial class NETExternalTemperatureWrapper : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged ExternalTemperatureWrapper.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private ExternalTemperatureWrapper* _pExternalTemperatureWrapper;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying ExternalTemperatureWrapper object.
		/// 
		/// </summary>

		unsafe public NETExternalTemperatureWrapper(ExternalTemperatureWrapper *pUnmanagedExternalTemperatureWrapper)
		{
			// creates a new managed interpretation of the object and constructs it
			_pExternalTemperatureWrapper=(ExternalTemperatureWrapper*) NativeMethods.@new((uint) sizeof(ExternalTemperatureWrapper));

			// A null block from @new leaves this wrapper empty. The source object is then never
			// copied.
			if (_pExternalTemperatureWrapper!=null)
			{
				// The returned pointer, not the raw allocation, is the one later passed to delete.
				ExternalTemperatureWrapper *pTempExternalTemperatureWrapper=NativeMethods.construct(_pExternalTemperatureWrapper);
			
				// Only this wrapper's own object is kept. pUnmanagedExternalTemperatureWrapper is
				// not stored and stays the caller's.
				_pExternalTemperatureWrapper=pTempExternalTemperatureWrapper;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempExternalTemperatureWrapper, pUnmanagedExternalTemperatureWrapper);
			}
			else
			{
				// On failure the wrapper holds null, and each method below forwards that null.
				_pExternalTemperatureWrapper=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new NETExternalTemperatureWrapper object 
		/// by constructing the underlying unmanaged ExternalTemperatureWrapper object.
		/// 
		/// </summary>

		unsafe public NETExternalTemperatureWrapper()
		{
			// The block allocated here is owned by this wrapper and freed only by Dispose.
			_pExternalTemperatureWrapper=(ExternalTemperatureWrapper*) NativeMethods.@new((uint) sizeof(ExternalTemperatureWrapper));


			if (_pExternalTemperatureWrapper!=null)
			{
				// The object is built in place, and its pointer replaces the raw allocation.
				ExternalTemperatureWrapper *pTempExternalTemperatureWrapper=NativeMethods.construct(_pExternalTemperatureWrapper);

				_pExternalTemperatureWrapper=pTempExternalTemperatureWrapper;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pExternalTemperatureWrapper=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged ExternalTemperatureWrapper.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public ExternalTemperatureWrapper *getPointerToUnmanagedObject()
		{
			// This is the owned pointer; it is invalid once Dispose has run, and afterwards this
			// returns null.
			return _pExternalTemperatureWrapper;
		}

		/// <summary>
		/// 
		/// This method returns the temperature in C (Celcius) of the
		/// external temperature peripheral.
		/// 
		/// </summary>

		unsafe public double getExternalTemperatureCelsius()
		{
			// The reading is forwarded without any conversion or caching.
			return NativeMethods.getExternalTemperatureCelsius(_pExternalTemperatureWrapper);
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			// The guard covers both a second Dispose and a wrapper whose allocation failed.
			if (_pExternalTemperatureWrapper != null)
			{
				NativeMethods.delete(_pExternalTemperatureWrapper);
				// Nulling after delete prevents a double delete on a repeated Dispose.
				_pExternalTemperatureWrapper = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace

namespace OmniDriver
{
	/// <summary>
	/// Summary description for NETTriggerSource.
	/// </summary>
	public partial class NETTriggerSource : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged TriggerSource.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private TriggerSource* _pTriggerSource;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying TriggerSource object.
		/// 
		/// </summary>

		unsafe public NETTriggerSource(TriggerSource *pUnmanagedTriggerSource)
		{
			// creates a new managed interpretation of the object and constructs it
			_pTriggerSource=(TriggerSource*) NativeMethods.@new((uint) sizeof(TriggerSource));

			if (_pTriggerSource!=null)
			{
				// Construction runs only when @new returned a block.
				TriggerSource *pTempTriggerSource=NativeMethods.construct(_pTriggerSource);
			
				// From here the field owns the constructed object. The caller's
				// pUnmanagedTriggerSource is only read, by assign.
				_pTriggerSource=pTempTriggerSource;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempTriggerSource, pUnmanagedTriggerSource);
			}
			else
			{
				// A failed allocation leaves null, and getMode and equals then pass null to the
				// native side.
				_pTriggerSource=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new NETTriggerSource object 
		/// by constructing the underlying unmanaged TriggerSource object.
		/// 
		/// </summary>

		unsafe public NETTriggerSource()
		{
			_pTriggerSource=(TriggerSource*) NativeMethods.@new((uint) sizeof(TriggerSource));


			if (_pTriggerSource!=null)
			{
				TriggerSource *pTempTriggerSource=NativeMethods.construct(_pTriggerSource);

				_pTriggerSource=pTempTriggerSource;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pTriggerSource=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged TriggerSource.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public TriggerSource *getPointerToUnmanagedObject()
		{
			// The pointer stays owned here. setTriggerSource in NETInternalTrigger reads it
			// through this getter.
			return _pTriggerSource;
		}

		/// <summary>
		/// 
		/// This code indicates how the spectrometer decides when to start
		/// reading the detector array during its integration.
		/// 
		/// </summary>

		unsafe public int getMode()
		{
			// The mode is returned as a raw int code; no mapping to named modes happens here.
			return NativeMethods.getMode(_pTriggerSource);
		}

		/// <summary>
		/// 
		/// All of the SIMPLE member comparitor operators have been replaced 
		/// with functional methods of the same name in java and C++.
		/// This method returns
		/// .true. if the provided objects are semantically equivalent,
		/// .false. otherwise
		/// 
		/// </summary>

		unsafe public short equals(NETTriggerSource that)
		{
			// The private field of that is read directly. A null argument therefore throws
			// NullReferenceException before any native call, and a disposed argument passes a null
			// pointer.
			TriggerSource *pThat=that._pTriggerSource;

			// The result comes back as a short, not a bool. Callers compare it against zero rather
			// than against true.
			return NativeMethods.equals(_pTriggerSource, pThat);
		}



		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (_pTriggerSource != null)
			{
				// The only release of the object built in a constructor.
				NativeMethods.delete(_pTriggerSource);
				_pTriggerSource = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace
namespace OmniDriver
{
	/// <summary>
	/// Summary description for NETInternalTrigger.
	/// </summary>
	public partial class NETInternalTrigger : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged InternalTrigger.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private InternalTrigger* _pInternalTrigger;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying InternalTrigger object.
		/// 
		/// </summary>

		unsafe public NETInternalTrigger(InternalTrigger *pUnmanagedInternalTrigger)
		{
			// creates a new managed interpretation of the object and constructs it
			_pInternalTrigger=(InternalTrigger*) NativeMethods.@new((uint) sizeof(InternalTrigger));

			// If @new returns null, the copy is skipped and the wrapper holds null.
			if (_pInternalTrigger!=null)
			{
				InternalTrigger *pTempInternalTrigger=NativeMethods.construct(_pInternalTrigger);
			
				// The constructed pointer is kept. The source InternalTrigger is never stored, so
				// disposing this wrapper leaves it alone.
				_pInternalTrigger=pTempInternalTrigger;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempInternalTrigger, pUnmanagedInternalTrigger);
			}
			else
			{
				_pInternalTrigger=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new NETInternalTrigger object 
		/// by constructing the underlying unmanaged InternalTrigger object.
		/// 
		/// </summary>

		unsafe public NETInternalTrigger()
		{
			_pInternalTrigger=(InternalTrigger*) NativeMethods.@new((uint) sizeof(InternalTrigger));


			if (_pInternalTrigger!=null)
			{
				InternalTrigger *pTempInternalTrigger=NativeMethods.construct(_pInternalTrigger);

				_pInternalTrigger=pTempInternalTrigger;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pInternalTrigger=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged InternalTrigger.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public InternalTrigger *getPointerToUnmanagedObject()
		{
			return _pInternalTrigger;
		}

		/// <summary>
		/// 
		/// This method sets the internal trigger period in microseconds.
		/// 
		/// </summary>

		unsafe public void setInternalTriggerPeriodMicros(int param0)
		{
			// The period goes through unchecked. No comparison against the minimum, maximum or
			// increment getters happens in this wrapper, and any native result is discarded.
			NativeMethods.setInternalTriggerPeriodMicros(_pInternalTrigger, param0);
		}

		/// <summary>
		/// 
		/// This method returns the minimum integration time of the spectrometer in microseconds.
		/// While applications are free to use other integration times, it is much
		/// more common to find that they use one of these values.
		/// 
		/// </summary>

		unsafe public int getInternalTriggerPeriodMinimum()
		{
			// The minimum comes from the native object; this wrapper neither stores nor caches it.
			return NativeMethods.getInternalTriggerPeriodMinimum(_pInternalTrigger);
		}

		/// <summary>
		/// 
		/// This method returns the maximum integration time of the spectrometer in microseconds.
		/// While applications are free to use other integration times, it is much
		/// more common to find that they use one of these values.
		/// 
		/// </summary>

		unsafe public int getInternalTriggerPeriodMaximum()
		{
			return NativeMethods.getInternalTriggerPeriodMaximum(_pInternalTrigger);
		}

		/// <summary>
		/// 
		/// This method reports the minimum increment 
		/// in trigger periods that is expected to give
		/// a different integration time.
		/// 
		/// </summary>

		unsafe public int getInternalTriggerPeriodIncrement()
		{
			// The increment is reported only; setInternalTriggerPeriodMicros does not round to it
			// here.
			return NativeMethods.getInternalTriggerPeriodIncrement(_pInternalTrigger);
		}

		/// <summary>
		/// 
		/// In hardware, these mode are indicated by different bits set in 
		/// several different control registers. Each of these bits also has a
		/// unique trigger source code that will configure the bits on the device
		/// and in this object to make it run in the correct mode.
		/// Using this method, the trigger source can additionally be updated
		/// dynamically while the spectrometer is running.
		/// 
		/// </summary>

		unsafe public void setTriggerSource(NETTriggerSource param0)
		{
			// The other wrapper's own pointer is handed over, not a copy made here. param0 must be
			// non-null, and if it has been disposed this passes null.
			NativeMethods.setTriggerSource(_pInternalTrigger, param0.getPointerToUnmanagedObject());
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (_pInternalTrigger != null)
			{
				// This deletes the object this wrapper constructed, not any TriggerSource passed
				// to setTriggerSource.
				NativeMethods.delete(_pInternalTrigger);
				_pInternalTrigger = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace
namespace OmniDriver
{
	/// <summary>
	/// Summary description for NETInternalTriggerWrapper.
	/// </summary>
	public partial class NETInternalTriggerWrapper : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged InternalTriggerWrapper.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private InternalTriggerWrapper* _pInternalTriggerWrapper;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying InternalTriggerWrapper object.
		/// 
		/// </summary>

		unsafe public NETInternalTriggerWrapper(InternalTriggerWrapper *pUnmanagedInternalTriggerWrapper)
		{
			// creates a new managed interpretation of the object and constructs it
			_pInternalTriggerWrapper=(InternalTriggerWrapper*) NativeMethods.@new((uint) sizeof(InternalTriggerWrapper));

			// With a null block, construction and the copy are both skipped.
			if (_pInternalTriggerWrapper!=null)
			{
				InternalTriggerWrapper *pTempInternalTriggerWrapper=NativeMethods.construct(_pInternalTriggerWrapper);
			
				// This wrapper owns the constructed copy only; pUnmanagedInternalTriggerWrapper
				// stays the caller's.
				_pInternalTriggerWrapper=pTempInternalTriggerWrapper;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempInternalTriggerWrapper, pUnmanagedInternalTriggerWrapper);
			}
			else
			{
				_pInternalTriggerWrapper=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new NETInternalTriggerWrapper object 
		/// by constructing the underlying unmanaged InternalTriggerWrapper object.
		/// 
		/// </summary>

		unsafe public NETInternalTriggerWrapper()
		{
			_pInternalTriggerWrapper=(InternalTriggerWrapper*) NativeMethods.@new((uint) sizeof(InternalTriggerWrapper));


			if (_pInternalTriggerWrapper!=null)
			{
				InternalTriggerWrapper *pTempInternalTriggerWrapper=NativeMethods.construct(_pInternalTriggerWrapper);

				_pInternalTriggerWrapper=pTempInternalTriggerWrapper;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pInternalTriggerWrapper=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged InternalTriggerWrapper.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public InternalTriggerWrapper *getPointerToUnmanagedObject()
		{
			return _pInternalTriggerWrapper;
		}

		/// <summary>
		/// 
		/// This method sets the internal trigger period in microseconds.
		/// 
		/// </summary>

		unsafe public int setInternalTriggerPeriodMicros(int microseconds)
		{
			// Unlike NETInternalTrigger.setInternalTriggerPeriodMicros, the native int result is
			// returned to the caller. The value is not range-checked here.
			return NativeMethods.setInternalTriggerPeriodMicros(_pInternalTriggerWrapper, microseconds);
		}

		/// <summary>
		/// 
		/// This method returns the currently selected internal trigger period in microseconds.
		/// 
		/// </summary>

		unsafe public int getInternalTriggerPeriodMicros()
		{
			// This reads back whatever the native object currently holds, which may differ from
			// the last value passed to the setter.
			return NativeMethods.getInternalTriggerPeriodMicros(_pInternalTriggerWrapper);
		}

		/// <summary>
		/// 
		/// This method returns the minimum integration time of the spectrometer in microseconds.
		/// While applications are free to use other integration times, it is much
		/// more common to find that they use one of these values.  Any actual
		/// difference in the integration time of the spectrometer is likely to be
		/// larger than the trivial increment that you can theoretically set on the
		/// trigger period.
		/// 
		/// </summary>

		unsafe public int getInternalTriggerPeriodMinimum()
		{
			return NativeMethods.getInternalTriggerPeriodMinimum(_pInternalTriggerWrapper);
		}

		/// <summary>
		/// 
		/// This method returns the maximum integration time of the spectrometer in microseconds.
		/// While applications are free to use other integration times, it is much
		/// more common to find that they use one of these values.  Any actual
		/// difference in the integration time of the spectrometer is likely to be
		/// larger than the trivial increment that you can theoretically set on the
		/// trigger period.
		/// 
		/// </summary>

		unsafe public int getInternalTriggerPeriodMaximum()
		{
			return NativeMethods.getInternalTriggerPeriodMaximum(_pInternalTriggerWrapper);
		}

		/// <summary>
		/// 
		/// This method reports the minimum increment in trigger periods that is expected to give
		/// a different integration time.  While this value is stored as an int, applications
		/// should not expect to be able to adjust the integration time of the spectrometer
		/// by variations that are substantially smaller than the values reported from
		/// the minimum and maximum periods.
		/// 
		/// </summary>

		unsafe public int getInternalTriggerPeriodIncrement()
		{
			return NativeMethods.getInternalTriggerPeriodIncrement(_pInternalTriggerWrapper);
		}

		/// <summary>
		/// 
		/// In hardware, the mode is indicated by different bits set in
		/// several different control registers.  Each of these bits also has a
		/// unique trigger source code that can be provided to the constructor
		/// to configure the bits on the device and in this object to make
		/// it run in the correct mode.  Using this method, the trigger source can
		/// additionally be updated dynamically while the spectrometer is running.
		/// 
		/// </summary>

		unsafe public int setTriggerSource(int triggerSourceCode)
		{
			// This overload takes an int code rather than a NETTriggerSource. The code is
			// forwarded unvalidated, and the native int result is returned.
			return NativeMethods.setTriggerSource(_pInternalTriggerWrapper, triggerSourceCode);
		}

		/// <summary>
		/// 
		/// This method returns the trigger source code from the current trigger source.
		/// This code will always represent a disabled mode even in the stored
		/// trigger source was a bit mask of multiple modes that indicated an
		/// error condition.  In that case, it will report the FREE_RUNNING
		/// mode code.
		/// 
		/// </summary>

		unsafe public int getTriggerSource()
		{
			// The code is returned as an int exactly as the native side reports it.
			return NativeMethods.getTriggerSource(_pInternalTriggerWrapper);
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (_pInternalTriggerWrapper != null)
			{
				// This is the only release of the constructed object; the field is cleared next so
				// a second call does nothing.
				NativeMethods.delete(_pInternalTriggerWrapper);
				_pInternalTriggerWrapper = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace


namespace OmniDriver
{
	/// <summary>
	/// Summary description for NETPixelBinning.
	/// </summary>
	public partial class NETPixelBinning : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged PixelBinning.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private PixelBinning* _pPixelBinning;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying PixelBinning object.
		/// 
		/// </summary>

		unsafe public NETPixelBinning(PixelBinning *pUnmanagedPixelBinning)
		{
			// creates a new managed interpretation of the object and constructs it
			_pPixelBinning=(PixelBinning*) NativeMethods.@new((uint) sizeof(PixelBinning));

			// Allocation failure skips construction and the copy and leaves the field null.
			if (_pPixelBinning!=null)
			{
				PixelBinning *pTempPixelBinning=NativeMethods.construct(_pPixelBinning);
			
				// The constructed pointer is what Dispose deletes later. pUnmanagedPixelBinning is
				// read by assign but never kept.
				_pPixelBinning=pTempPixelBinning;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempPixelBinning, pUnmanagedPixelBinning);
			}
			else
			{
				_pPixelBinning=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new NETPixelBinning object 
		/// by constructing the underlying unmanaged PixelBinning object.
		/// 
		/// </summary>

		unsafe public NETPixelBinning()
		{
			_pPixelBinning=(PixelBinning*) NativeMethods.@new((uint) sizeof(PixelBinning));


			if (_pPixelBinning!=null)
			{
				PixelBinning *pTempPixelBinning=NativeMethods.construct(_pPixelBinning);

				_pPixelBinning=pTempPixelBinning;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pPixelBinning=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged PixelBinning.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public PixelBinning *getPointerToUnmanagedObject()
		{
			return _pPixelBinning;
		}

		/// <summary>
		/// 
		/// This method reports the number of pixels in the detector that are aggregated into logcal pixels.
		/// 
		/// </summary>

		unsafe public int getPixelBinningFactor()
		{
			// This reports the factor as the native object holds it.
			return NativeMethods.getPixelBinningFactor(_pPixelBinning);
		}

		/// <summary>
		/// 
		/// This method returns the maximum number of pixels in the detector that
		/// are aggregated into logical pixels.
		/// 
		/// </summary>

		unsafe public int getMaximumBinningFactor()
		{
			return NativeMethods.getMaximumBinningFactor(_pPixelBinning);
		}

		/// <summary>
		/// 
		/// This method returns the minimum number of pixels in the detector
		/// that are aggregated into logical pixels, typically 1.
		/// 
		/// </summary>

		unsafe public int getMinimumBinningFactor()
		{
			return NativeMethods.getMinimumBinningFactor(_pPixelBinning);
		}

		/// <summary>
		/// 
		/// This method sets the number of pixels in the detector that are aggregated into logcal pixels.
		/// If the spectrometer does not support pixel binning, this method will do nothing.
		/// If the spectrometer supports pixel binning, it ensures that the provided binning factor is
		/// within the provided range.  If the binning factor is less than the minimum, 1 will be used. If
		/// the binning factor is greater than the maximum, the max will be used.
		/// 
		/// </summary>

		unsafe public void setPixelBinningFactor(int param0)
		{
			// param0 is passed as given. Any clamping to the minimum and maximum binning factor
			// happens on the native side, not here, and the native result is discarded.
			NativeMethods.setPixelBinningFactor(_pPixelBinning, param0);
		}

		/// <summary>
		/// 
		/// When compensating for pixel binning, the number of reportable pixels
		/// in the spectrum is reduced by the binning factor.  This method calculates the number
		/// of pixels that will be returned when the driver is set to the given
		/// binning factor.  Setting a factor of zero or less will reset the
		/// pixel count to be the raw detector length.
		/// 
		/// </summary>

		unsafe public int getPixelCountForBinningFactor(int param0)
		{
			// param0 is forwarded unchanged, including zero or negative values. The pixel count is
			// computed natively, not in this wrapper.
			return NativeMethods.getPixelCountForBinningFactor(_pPixelBinning, param0);
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (_pPixelBinning != null)
			{
				// This frees the PixelBinning built in one of the constructors.
				NativeMethods.delete(_pPixelBinning);
				_pPixelBinning = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace
namespace OmniDriver
{
	/// <summary>
	/// Summary description for NETPixelBinningWrapper.
	/// </summary>
	public partial class NETPixelBinningWrapper : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged PixelBinningWrapper.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private PixelBinningWrapper* _pPixelBinningWrapper;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying PixelBinningWrapper object.
		/// 
		/// </summary>

		unsafe public NETPixelBinningWrapper(PixelBinningWrapper *pUnmanagedPixelBinningWrapper)
		{
			// creates a new managed interpretation of the object and constructs it
			_pPixelBinningWrapper=(PixelBinningWrapper*) NativeMethods.@new((uint) sizeof(PixelBinningWrapper));

			// No block means no construction and no copy; the wrapper then holds null.
			if (_pPixelBinningWrapper!=null)
			{
				PixelBinningWrapper *pTempPixelBinningWrapper=NativeMethods.construct(_pPixelBinningWrapper);
			
				// Only the constructed copy is owned. The source pointer is not retained.
				_pPixelBinningWrapper=pTempPixelBinningWrapper;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempPixelBinningWrapper, pUnmanagedPixelBinningWrapper);
			}
			else
			{
				_pPixelBinningWrapper=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new NETPixelBinningWrapper object 
		/// by constructing the underlying unmanaged PixelBinningWrapper object.
		/// 
		/// </summary>

		unsafe public NETPixelBinningWrapper()
		{
			_pPixelBinningWrapper=(PixelBinningWrapper*) NativeMethods.@new((uint) sizeof(PixelBinningWrapper));


			if (_pPixelBinningWrapper!=null)
			{
				PixelBinningWrapper *pTempPixelBinningWrapper=NativeMethods.construct(_pPixelBinningWrapper);

				_pPixelBinningWrapper=pTempPixelBinningWrapper;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pPixelBinningWrapper=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged PixelBinningWrapper.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public PixelBinningWrapper *getPointerToUnmanagedObject()
		{
			return _pPixelBinningWrapper;
		}

		/// <summary>
		/// 
		/// This method reports the number of pixels in the detector that
		/// are aggregated into logical pixels.
		/// 
		/// </summary>

		unsafe public int getPixelBinningFactor()
		{
			return NativeMethods.getPixelBinningFactor(_pPixelBinningWrapper);
		}

		/// <summary>
		/// 
		/// This method returns the maximum number of pixels in the detector that
		/// are aggregated into logical pixels.
		/// 
		/// </summary>

		unsafe public int getMaximumBinningFactor()
		{
			return NativeMethods.getMaximumBinningFactor(_pPixelBinningWrapper);
		}

		/// <summary>
		/// 
		/// This method returns the minimum number of pixels in the detector
		/// that are aggregated into logical pixels, typically 1.
		/// 
		/// </summary>

		unsafe public int getMinimumBinningFactor()
		{
			return NativeMethods.getMinimumBinningFactor(_pPixelBinningWrapper);
		}

		/// <summary>
		/// 
		/// This method sets the number of pixels in the detector that
		/// are aggregated into logical pixels.  If the spectrometer does not
		/// support pixel binning, this method will do nothing.
		/// If the spectrometer supports pixel binning, it ensures that the
		/// provided binning factor is within the provided range.  If the
		/// binning factor is less than the minimum, the minimum will be used.
		/// If the binning factor is greater than the maximum, the max will be used.
		/// 
		/// </summary>

		unsafe public int setPixelBinningFactor(int factor)
		{
			// Unlike NETPixelBinning.setPixelBinningFactor, the native int result is returned. The
			// factor itself is passed unclamped.
			return NativeMethods.setPixelBinningFactor(_pPixelBinningWrapper, factor);
		}

		/// <summary>
		/// 
		/// When compensating for pixel binning, the number of reportable pixels
		/// in the spectrum is reduced by the binning factor.  This method calculates
		/// the number of pixels that will be returned when the driver is set to
		/// the given binning factor.  Setting a factor of zero or less will reset
		/// the pixel count to be the raw detector length.
		/// 
		/// </summary>

		unsafe public int getPixelCountForBinningFactor(int factor)
		{
			// factor is forwarded unchanged, so the native side alone handles zero or negative
			// values.
			return NativeMethods.getPixelCountForBinningFactor(_pPixelBinningWrapper, factor);
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (_pPixelBinningWrapper != null)
			{
				// This is the single release point for the constructed object.
				NativeMethods.delete(_pPixelBinningWrapper);
				_pPixelBinningWrapper = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace
namespace OmniDriver
{
	/// <summary>
	/// Summary description for NETSpectrumTypeWrapper.
	/// </summary>
	public partial class NETSpectrumTypeWrapper : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged SpectrumTypeWrapper.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private SpectrumTypeWrapper* _pSpectrumTypeWrapper;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying SpectrumTypeWrapper object.
		/// 
		/// </summary>

		unsafe public NETSpectrumTypeWrapper(SpectrumTypeWrapper *pUnmanagedSpectrumTypeWrapper)
		{
			// creates a new managed interpretation of the object and constructs it
			_pSpectrumTypeWrapper=(SpectrumTypeWrapper*) NativeMethods.@new((uint) sizeof(SpectrumTypeWrapper));

			// A null allocation skips the copy, leaving this wrapper holding null.
			if (_pSpectrumTypeWrapper!=null)
			{
				SpectrumTypeWrapper *pTempSpectrumTypeWrapper=NativeMethods.construct(_pSpectrumTypeWrapper);
			
				// From here the field owns the copy. The caller keeps ownership of
				// pUnmanagedSpectrumTypeWrapper.
				_pSpectrumTypeWrapper=pTempSpectrumTypeWrapper;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempSpectrumTypeWrapper, pUnmanagedSpectrumTypeWrapper);
			}
			else
			{
				_pSpectrumTypeWrapper=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new NETSpectrumTypeWrapper object 
		/// by constructing the underlying unmanaged SpectrumTypeWrapper object.
		/// 
		/// </summary>

		unsafe public NETSpectrumTypeWrapper()
		{
			_pSpectrumTypeWrapper=(SpectrumTypeWrapper*) NativeMethods.@new((uint) sizeof(SpectrumTypeWrapper));


			if (_pSpectrumTypeWrapper!=null)
			{
				SpectrumTypeWrapper *pTempSpectrumTypeWrapper=NativeMethods.construct(_pSpectrumTypeWrapper);

				_pSpectrumTypeWrapper=pTempSpectrumTypeWrapper;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pSpectrumTypeWrapper=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged SpectrumTypeWrapper.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public SpectrumTypeWrapper *getPointerToUnmanagedObject()
		{
			return _pSpectrumTypeWrapper;
		}

		/// <summary>
		/// 
		/// This method allows you to change the data type of the spectrum.
		/// This uses the same enumeration used in the constructor.
		/// 
		/// </summary>

		unsafe public void setSpectrumType(int spectrumType)
		{
			// spectrumType is forwarded as a raw int with no validation in this wrapper.
			NativeMethods.setSpectrumType(_pSpectrumTypeWrapper, spectrumType);
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (_pSpectrumTypeWrapper != null)
			{
				// This deletes the object constructed in the constructor, and the field is cleared
				// right after.
				NativeMethods.delete(_pSpectrumTypeWrapper);
				_pSpectrumTypeWrapper = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace
namespace OmniDriver
{
	/// <summary>
	/// Summary description for NETThermoElectric.
	/// </summary>
	public partial class NETThermoElectric : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged ThermoElectric.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private ThermoElectric* _pThermoElectric;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying ThermoElectric object.
		/// 
		/// </summary>

		unsafe public NETThermoElectric(ThermoElectric *pUnmanagedThermoElectric)
		{
			// creates a new managed interpretation of the object and constructs it
			_pThermoElectric=(ThermoElectric*) NativeMethods.@new((uint) sizeof(ThermoElectric));

			// If @new fails, the ThermoElectric object is neither constructed nor copied.
			if (_pThermoElectric!=null)
			{
				ThermoElectric *pTempThermoElectric=NativeMethods.construct(_pThermoElectric);
			
				// The constructed pointer is owned from here. The source is only read.
				_pThermoElectric=pTempThermoElectric;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempThermoElectric, pUnmanagedThermoElectric);
			}
			else
			{
				_pThermoElectric=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new NETThermoElectric object 
		/// by constructing the underlying unmanaged ThermoElectric object.
		/// 
		/// </summary>

		unsafe public NETThermoElectric()
		{
			_pThermoElectric=(ThermoElectric*) NativeMethods.@new((uint) sizeof(ThermoElectric));


			if (_pThermoElectric!=null)
			{
				ThermoElectric *pTempThermoElectric=NativeMethods.construct(_pThermoElectric);

				_pThermoElectric=pTempThermoElectric;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pThermoElectric=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged ThermoElectric.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public ThermoElectric *getPointerToUnmanagedObject()
		{
			return _pThermoElectric;
		}

		/// <summary>
		/// 
		/// This method reports the saturation intensity.
		/// 
		/// </summary>

		unsafe public int getSaturationIntensity()
		{
			return NativeMethods.getSaturationIntensity(_pThermoElectric);
		}

		/// <summary>
		/// 
		/// This method enables or disables power to the Peltier based TEC controller.
		/// 
		/// </summary>

		unsafe public void setTECEnable(short param0)
		{
			// The short is forwarded unchanged; this wrapper gives no special meaning to any
			// particular value.
			NativeMethods.setTECEnable(_pThermoElectric, param0);
		}

		/// <summary>
		/// 
		/// This method enables or disables power to the Peltier fan.
		/// 
		/// </summary>

		unsafe public void setFanEnable(short param0)
		{
			NativeMethods.setFanEnable(_pThermoElectric, param0);
		}

		/// <summary>
		/// 
		/// This method returns the current temperature of the detector.
		/// 
		/// </summary>

		unsafe public double getDetectorTemperatureCelsius()
		{
			return NativeMethods.getDetectorTemperatureCelsius(_pThermoElectric);
		}

		/// <summary>
		/// 
		/// This method returns the set point temperature that the feedback loop is trying to reach.
		/// 
		/// </summary>

		unsafe public double getDetectorTemperatureSetPointCelsius()
		{
			return NativeMethods.getDetectorTemperatureSetPointCelsius(_pThermoElectric);
		}

		/// <summary>
		/// 
		/// This method sets the set point temperature that the feedback loop is trying to reach.
		/// 
		/// </summary>

		unsafe public void setDetectorSetPointCelsius(double param0)
		{
			// The set point is not clamped here to getSetPointMinimumCelsius or
			// getSetPointMaximumCelsius; the value passes through as given.
			NativeMethods.setDetectorSetPointCelsius(_pThermoElectric, param0);
		}

		/// <summary>
		/// 
		/// This method returns the minimum set point temperature that can be set through the API.
		/// 
		/// </summary>

		unsafe public double getSetPointMinimumCelsius()
		{
			return NativeMethods.getSetPointMinimumCelsius(_pThermoElectric);
		}

		/// <summary>
		/// 
		/// This method returns the maximum set point temperature that can be set through the API.
		/// 
		/// </summary>

		unsafe public double getSetPointMaximumCelsius()
		{
			return NativeMethods.getSetPointMaximumCelsius(_pThermoElectric);
		}

		/// <summary>
		/// 
		/// This method returns the amount of change that must occur to see a change in the eprom.
		/// 
		/// </summary>

		unsafe public double getSetPointIncrementCelsius()
		{
			// This increment is reported only; setDetectorSetPointCelsius does not round to it in
			// this wrapper.
			return NativeMethods.getSetPointIncrementCelsius(_pThermoElectric);
		}

		/// <summary>
		/// 
		/// This method tells the caller whether the driver can save the TEC state in EPROM.
		/// 
		/// </summary>

		unsafe public short isSaveTECStateEnabled()
		{
			return NativeMethods.isSaveTECStateEnabled(_pThermoElectric);
		}

		/// <summary>
		/// 
		/// As of 3.1, this is applicable on TEC spectrometers.
		/// This method stores the current set point temperature in EPROM. 
		/// If isSaveTECStateEnabled is false (indicating the driver does not support this feature),
		/// then this method does nothing.
		/// 
		/// </summary>

		unsafe public void saveTECState()
		{
			// isSaveTECStateEnabled is not checked before this call; the native call is made
			// unconditionally.
			NativeMethods.saveTECState(_pThermoElectric);
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (_pThermoElectric != null)
			{
				// This releases only the object this wrapper built.
				NativeMethods.delete(_pThermoElectric);
				_pThermoElectric = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace
namespace OmniDriver
{
	/// <summary>
	/// Summary description for NETThermoElectricWrapper.
	/// </summary>
	public partial class NETThermoElectricWrapper : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged ThermoElectricWrapper.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private ThermoElectricWrapper* _pThermoElectricWrapper;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying ThermoElectricWrapper object.
		/// 
		/// </summary>

		unsafe public NETThermoElectricWrapper(ThermoElectricWrapper *pUnmanagedThermoElectricWrapper)
		{
			// creates a new managed interpretation of the object and constructs it
			_pThermoElectricWrapper=(ThermoElectricWrapper*) NativeMethods.@new((uint) sizeof(ThermoElectricWrapper));

			// Allocation failure leaves the field null, and every getter and setter below then
			// passes null.
			if (_pThermoElectricWrapper!=null)
			{
				ThermoElectricWrapper *pTempThermoElectricWrapper=NativeMethods.construct(_pThermoElectricWrapper);
			
				// The copy belongs to this wrapper. pUnmanagedThermoElectricWrapper is neither
				// kept nor freed.
				_pThermoElectricWrapper=pTempThermoElectricWrapper;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempThermoElectricWrapper, pUnmanagedThermoElectricWrapper);
			}
			else
			{
				_pThermoElectricWrapper=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new NETThermoElectricWrapper object 
		/// by constructing the underlying unmanaged ThermoElectricWrapper object.
		/// 
		/// </summary>

		unsafe public NETThermoElectricWrapper()
		{
			_pThermoElectricWrapper=(ThermoElectricWrapper*) NativeMethods.@new((uint) sizeof(ThermoElectricWrapper));


			if (_pThermoElectricWrapper!=null)
			{
				ThermoElectricWrapper *pTempThermoElectricWrapper=NativeMethods.construct(_pThermoElectricWrapper);

				_pThermoElectricWrapper=pTempThermoElectricWrapper;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pThermoElectricWrapper=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged ThermoElectricWrapper.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public ThermoElectricWrapper *getPointerToUnmanagedObject()
		{
			return _pThermoElectricWrapper;
		}

		/// <summary>
		/// 
		/// This method reports the saturation intensity.
		/// 
		/// </summary>

		unsafe public int getSaturationIntensity()
		{
			return NativeMethods.getSaturationIntensity(_pThermoElectricWrapper);
		}

		/// <summary>
		/// 
		/// This method enables or disables power to the Peltier based TEC controller.
		/// 
		/// </summary>

		unsafe public void setTECEnable(short enable)
		{
			// enable is passed through as a short, unchanged.
			NativeMethods.setTECEnable(_pThermoElectricWrapper, enable);
		}

		/// <summary>
		/// 
		/// This method tells the caller if the Peltier TEC controller is enabled.
		/// 
		/// </summary>

		unsafe public short getTECEnable()
		{
			// This reads back the native state and returns it as a short, not a bool.
			return NativeMethods.getTECEnable(_pThermoElectricWrapper);
		}

		/// <summary>
		/// This method enables or disables power to the Peltier fan.
		/// 
		/// @param enable enables the detector fan if set to true
		/// 
		/// </summary>

		unsafe public void setFanEnable(short enable)
		{
			NativeMethods.setFanEnable(_pThermoElectricWrapper, enable);
		}

		/// <summary>
		/// 
		/// This method reports if the Peltier fan is enabled.
		/// 
		/// </summary>

		unsafe public short getFanEnable()
		{
			return NativeMethods.getFanEnable(_pThermoElectricWrapper);
		}

		/// <summary>
		/// 
		/// This method returns the current temperature of the detector.
		/// 
		/// </summary>

		unsafe public double getDetectorTemperatureCelsius()
		{
			return NativeMethods.getDetectorTemperatureCelsius(_pThermoElectricWrapper);
		}

		/// <summary>
		/// 
		/// This method returns the set point temperature that the feedback loop is trying to reach.
		/// 
		/// </summary>

		unsafe public double getDetectorTemperatureSetPointCelsius()
		{
			return NativeMethods.getDetectorTemperatureSetPointCelsius(_pThermoElectricWrapper);
		}

		/// <summary>
		/// 
		/// This method sets the set point temperature that the feedback loop is trying to reach.
		/// 
		/// </summary>

		unsafe public void setDetectorSetPointCelsius(double point)
		{
			// point goes through without any range check against the minimum and maximum getters.
			NativeMethods.setDetectorSetPointCelsius(_pThermoElectricWrapper, point);
		}

		/// <summary>
		/// 
		/// This method returns the current set point temperature that the feedback loop is trying to reach.
		/// 
		/// </summary>

		unsafe public double getDetectorSetPointCelsius()
		{
			// This reads back the current set point from the native object. The native side alone
			// decides whether it reflects the last setDetectorSetPointCelsius call.
			return NativeMethods.getDetectorSetPointCelsius(_pThermoElectricWrapper);
		}

		/// <summary>
		/// 
		/// This method returns the minimum set point temperature that can be set through the API.
		/// 
		/// </summary>

		unsafe public double getSetPointMinimumCelsius()
		{
			return NativeMethods.getSetPointMinimumCelsius(_pThermoElectricWrapper);
		}

		/// <summary>
		/// 
		/// This method returns the maximum set point temperature that can be set through the API.
		/// 
		/// </summary>

		unsafe public double getSetPointMaximumCelsius()
		{
			return NativeMethods.getSetPointMaximumCelsius(_pThermoElectricWrapper);
		}

		/// <summary>
		/// 
		/// This method returns the amount of change that must occur to see a change in the eprom.
		/// 
		/// </summary>

		unsafe public double getSetPointIncrementCelsius()
		{
			return NativeMethods.getSetPointIncrementCelsius(_pThermoElectricWrapper);
		}

		/// <summary>
		/// 
		/// This method tells the caller whether the driver can save the TEC state in EPROM.
		/// 
		/// </summary>

		unsafe public short isSaveTECStateEnabled()
		{
			return NativeMethods.isSaveTECStateEnabled(_pThermoElectricWrapper);
		}

		/// <summary>
		/// 
		/// As of 3.1, this is applicable on TEC spectrometers.
		/// This method stores the current set point temperature in EPROM.
		/// If isSaveTECStateEnabled is false (indicating the driver does not support this feature),
		/// then this method does nothing.
		/// 
		/// </summary>

		unsafe public void saveTECState()
		{
			// This forwards without consulting isSaveTECStateEnabled first.
			NativeMethods.saveTECState(_pThermoElectricWrapper);
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (_pThermoElectricWrapper != null)
			{
				// The native object is freed here, and the field is cleared next so repeated
				// Dispose calls are harmless.
				NativeMethods.delete(_pThermoElectricWrapper);
				_pThermoElectricWrapper = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace
namespace OmniDriver
{
	/// <summary>
	/// Summary description for CCoAnalogIn.
	/// </summary>
	public partial class CCoAnalogIn : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged AnalogIn.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private AnalogIn* _pAnalogIn;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying AnalogIn object.
		/// 
		/// </summary>

		unsafe public CCoAnalogIn(AnalogIn *pUnmanagedAnalogIn)
		{
			// creates a new managed interpretation of the object and constructs it
			_pAnalogIn=(AnalogIn*) NativeMethods.@new((uint) sizeof(AnalogIn));

			// A null block means the AnalogIn object is never constructed, and getVoltageIn then
			// passes null.
			if (_pAnalogIn!=null)
			{
				AnalogIn *pTempAnalogIn=NativeMethods.construct(_pAnalogIn);
			
				// This wrapper owns the constructed copy; pUnmanagedAnalogIn is not retained.
				_pAnalogIn=pTempAnalogIn;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempAnalogIn, pUnmanagedAnalogIn);
			}
			else
			{
				_pAnalogIn=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new CCoAnalogIn object 
		/// by constructing the underlying unmanaged AnalogIn object.
		/// 
		/// </summary>

		unsafe public CCoAnalogIn()
		{
			_pAnalogIn=(AnalogIn*) NativeMethods.@new((uint) sizeof(AnalogIn));


			if (_pAnalogIn!=null)
			{
				AnalogIn *pTempAnalogIn=NativeMethods.construct(_pAnalogIn);

				_pAnalogIn=pTempAnalogIn;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pAnalogIn=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged AnalogIn.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public AnalogIn *getPointerToUnmanagedObject()
		{
			return _pAnalogIn;
		}

		/// <summary>
		/// 
		/// This method returns the voltage reading on the ADC input channel.
		/// 
		/// </summary>

		unsafe public double getVoltageIn()
		{
			// The voltage is returned as the native side computes it, with no scaling here.
			return NativeMethods.getVoltageIn(_pAnalogIn);
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (_pAnalogIn != null)
			{
				NativeMethods.delete(_pAnalogIn);
				_pAnalogIn = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace
namespace OmniDriver
{
	/// <summary>
	/// Summary description for CCoAnalogOut.
	/// </summary>
	public partial class CCoAnalogOut : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged AnalogOut.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private AnalogOut* _pAnalogOut;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying AnalogOut object.
		/// 
		/// </summary>

		unsafe public CCoAnalogOut(AnalogOut *pUnmanagedAnalogOut)
		{
			// creates a new managed interpretation of the object and constructs it
			_pAnalogOut=(AnalogOut*) NativeMethods.@new((uint) sizeof(AnalogOut));

			// On allocation failure nothing is constructed or copied.
			if (_pAnalogOut!=null)
			{
				AnalogOut *pTempAnalogOut=NativeMethods.construct(_pAnalogOut);
			
				// The constructed copy is owned here. The caller keeps the source AnalogOut.
				_pAnalogOut=pTempAnalogOut;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempAnalogOut, pUnmanagedAnalogOut);
			}
			else
			{
				_pAnalogOut=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new CCoAnalogOut object 
		/// by constructing the underlying unmanaged AnalogOut object.
		/// 
		/// </summary>

		unsafe public CCoAnalogOut()
		{
			_pAnalogOut=(AnalogOut*) NativeMethods.@new((uint) sizeof(AnalogOut));


			if (_pAnalogOut!=null)
			{
				AnalogOut *pTempAnalogOut=NativeMethods.construct(_pAnalogOut);

				_pAnalogOut=pTempAnalogOut;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pAnalogOut=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged AnalogOut.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public AnalogOut *getPointerToUnmanagedObject()
		{
			return _pAnalogOut;
		}

		/// <summary>
		/// 
		/// This method sets the DAC counts across the specified DAC pins.
		/// Note that the counts set by this method may not be accurate until 3.1.1
		/// due to an implementation bug.
		/// 
		/// </summary>

		unsafe public void setDACCounts(int param0, int param1)
		{
			// Both ints go to the native side in the same order. They are not checked here against
			// getDACMinimum, getDACMaximum or getDACPins.
			NativeMethods.setDACCounts(_pAnalogOut, param0, param1);
		}

		/// <summary>
		/// 
		/// This method returns the minimum value allowed on the DAC.
		/// 
		/// </summary>

		unsafe public int getDACMinimum()
		{
			return NativeMethods.getDACMinimum(_pAnalogOut);
		}

		/// <summary>
		/// 
		/// This method returns the maximum value allowed on the DAC.
		/// 
		/// </summary>

		unsafe public int getDACMaximum()
		{
			return NativeMethods.getDACMaximum(_pAnalogOut);
		}

		/// <summary>
		/// 
		/// This method returns the difference between one digital step and the next.
		/// 
		/// </summary>

		unsafe public int getDACIncrement()
		{
			return NativeMethods.getDACIncrement(_pAnalogOut);
		}

		/// <summary>
		/// 
		/// This method returns the DAC output voltage on the specified pins.
		/// Note that the count calculations made by this method may not be
		/// accurate until 3.1.1 due to an implementation bug.
		/// 
		/// </summary>

		unsafe public double analogOutCountsToVolts(int param0)
		{
			// param0 is forwarded unchanged; the volts calculation is done natively.
			return NativeMethods.analogOutCountsToVolts(_pAnalogOut, param0);
		}

		/// <summary>
		/// 
		/// This method tells the caller if the DAC is present on a particular spectrometer.
		/// 
		/// </summary>

		unsafe public short isDACPresent()
		{
			// isDACPresent is not consulted by setDACCounts in this wrapper, so callers who need
			// the check must make it themselves.
			return NativeMethods.isDACPresent(_pAnalogOut);
		}

		/// <summary>
		/// 
		/// As of 3.1, this method returns the number of DAC pins available for the DAC on a connected spectrometer
		/// </summary>

		unsafe public int getDACPins()
		{
			return NativeMethods.getDACPins(_pAnalogOut);
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (_pAnalogOut != null)
			{
				// This frees only this wrapper's own AnalogOut.
				NativeMethods.delete(_pAnalogOut);
				_pAnalogOut = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace
namespace OmniDriver
{
	/// <summary>
	/// Summary description for CCoBench.
	/// </summary>
	public partial class CCoBench : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged Bench.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private Bench* _pBench;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying Bench object.
		/// 
		/// </summary>

		unsafe public CCoBench(Bench *pUnmanagedBench)
		{
			// creates a new managed interpretation of the object and constructs it
			_pBench=(Bench*) NativeMethods.@new((uint) sizeof(Bench));

			// When @new returns null, the Bench object is neither constructed nor copied, and
			// isDefined later passes null.
			if (_pBench!=null)
			{
				Bench *pTempBench=NativeMethods.construct(_pBench);
			
				// Only the constructed copy is owned; pUnmanagedBench is not stored.
				_pBench=pTempBench;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempBench, pUnmanagedBench);
			}
			else
			{
				_pBench=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new CCoBench object 
		/// by constructing the underlying unmanaged Bench object.
		/// 
		/// </summary>

		unsafe public CCoBench()
		{
			_pBench=(Bench*) NativeMethods.@new((uint) sizeof(Bench));


			if (_pBench!=null)
			{
				Bench *pTempBench=NativeMethods.construct(_pBench);

				_pBench=pTempBench;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pBench=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged Bench.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public Bench *getPointerToUnmanagedObject()
		{
			return _pBench;
		}

		/// <summary>
		/// 
		/// This method detects whether or not an underlying bench object was actually set.
		/// As of now, we don't trap for this condition and simply assume that the bench
		/// object is always valid and fully populated.
		/// 
		/// </summary>

		unsafe public short isDefined()
		{
			// This reports on the native object held here; a wrapper whose allocation failed
			// passes null.
			return NativeMethods.isDefined(_pBench);
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (_pBench != null)
			{
				// This is the single release of the constructed Bench.
				NativeMethods.delete(_pBench);
				_pBench = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace
namespace OmniDriver
{
	/// <summary>
	/// Summary description for CCoBitSet.
	/// </summary>
	public partial class CCoBitSet : IDisposable
	{
		/// <summary>
		/// 
		/// This is a pointer to an unmanaged BitSet.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>
		unsafe private BitSet* _pBitSet;


		/// <summary>
		/// 
		/// Creates a copy of unmanaged underlying BitSet object.
		/// 
		/// </summary>

		unsafe public CCoBitSet(BitSet *pUnmanagedBitSet)
		{
			// creates a new managed interpretation of the object and constructs it
			_pBitSet=(BitSet*) NativeMethods.@new((uint) sizeof(BitSet));

			// With no block there is no construction and no copy; the BitSet wrapper then holds
			// null.
			if (_pBitSet!=null)
			{
				BitSet *pTempBitSet=NativeMethods.construct(_pBitSet);
			
				// This wrapper owns its own copy. Changes made through it do not touch the source
				// pointer's object on this side.
				_pBitSet=pTempBitSet;

				// copies over all of the data values to this managed object
				NativeMethods.assign(pTempBitSet, pUnmanagedBitSet);
			}
			else
			{
				_pBitSet=null;
			}
		}


		/// <summary>
		/// 
		/// Creates a new CCoBitSet object 
		/// by constructing the underlying unmanaged BitSet object.
		/// 
		/// </summary>

		unsafe public CCoBitSet()
		{
			_pBitSet=(BitSet*) NativeMethods.@new((uint) sizeof(BitSet));


			if (_pBitSet!=null)
			{
				BitSet *pTempBitSet=NativeMethods.construct(_pBitSet);

				_pBitSet=pTempBitSet;

				// don't bother doing anything.  new has constructed on the object
				// so all should be initted correctly.
			}
			else
			{
				_pBitSet=null;
			}
		}


		/// <summary>
		/// 
		/// This is a pointer to an unmanaged BitSet.
		/// It is only placed here to hold onto it such that it can be referenced later.
		/// It should be visible to users of this class
		/// but since it is a pointer to an opaque unmanaged object
		/// it should not be of any use to them.
		/// 
		/// </summary>

		unsafe public BitSet *getPointerToUnmanagedObject()
		{
			return _pBitSet;
		}

		/// <summary>
		/// 
		/// This method sets the bits from fromIndex (inclusive) to toIndex (exclusive) to true if they are false or 
		/// to false if they are true.
		/// 
		/// </summary>

		unsafe public void flip(int param0, int param1)
		{
			// The range is passed as fromIndex then toIndex; no bounds check happens in this
			// wrapper.
			NativeMethods.flip(_pBitSet, param0, param1);
		}
		/// <summary>
		/// This is the single-index form; it forwards one index to the native flip.
		/// </summary>
		unsafe public void flip(int param0)
		{
			NativeMethods.flip(_pBitSet, param0);
		}

		/// <summary>
		/// 
		/// This method sets the bits fromthe specified fromIndex (inclusive) 
		/// to the specified toIndex (exclusive) to the specified value.
		/// param2 is the value of the bits set
		/// param0 is the fromIndex
		/// param1 is the toIndex
		/// 
		/// </summary>

		unsafe public void set(int param0, int param1, short param2)
		{
			// The (byte) cast keeps only the low 8 bits of param2 in an unchecked context. For
			// example, 1 stays 1, but 256 arrives at the native side as 0 and 257 as 1.
			NativeMethods.set(_pBitSet, param0, param1, (byte) param2);
		}
		/// <summary>
		/// With two int arguments this overload wins over set(int, short), even for a small
		/// literal. So set(i, 1) passes 1 as the toIndex of a range, not as a bit value.
		/// </summary>
		unsafe public void set(int param0, int param1)
		{
			NativeMethods.set(_pBitSet, param0, param1);
		}
		/// <summary>
		/// The second argument here is the value, not an index. A short is narrowed to byte, so
		/// only a short-typed argument reaches this overload. An int literal such as set(3, 1)
		/// binds to set(int, int) instead.
		/// </summary>
		unsafe public void set(int param0, short param1)
		{
			// Same narrowing as the three-argument set: 256 becomes 0 and 257 becomes 1 before the
			// native call.
			NativeMethods.set(_pBitSet, param0, (byte) param1);
		}
		unsafe public void set(int param0)
		{
			// This is the single-argument form; it forwards one index only.
			NativeMethods.set(_pBitSet, param0);
		}

		/// <summary>
		/// 
		/// This method sets the bits from param0 (inclusive) to param1 (exclusive) to false.
		/// param0 is the fromIndex (from)
		/// param1 is the toIndex (to)
		/// 
		/// </summary>

		unsafe public void clear()
		{
			// The no-argument form forwards just the pointer.
			NativeMethods.clear(_pBitSet);
		}

		/// <summary>
		/// The range arguments are passed in order, fromIndex then toIndex, unchecked here.
		/// </summary>
		unsafe public void clear(int param0, int param1)
		{
			NativeMethods.clear(_pBitSet, param0, param1);
		}

		unsafe public void clear(int param0)
		{
			NativeMethods.clear(_pBitSet, param0);
		}

		/// <summary>
		/// 
		/// This method returns the actual value of the bit in the array.
		/// 
		/// </summary>

		unsafe public short get(int param0)
		{
			// The bit comes back as a short, so callers test it against zero.
			return NativeMethods.get(_pBitSet, param0);
		}

		/// <summary>
		/// 
		/// This method returns the index of the first bit set to true that occurs
		/// on or after the specified starting index. If no such bit exists then
		/// -1 is returned.
		/// 
		/// </summary>

		unsafe public int nextSetBit(int param0)
		{
			// The return value is forwarded as the native side gives it, including its sentinel
			// for "not found".
			return NativeMethods.nextSetBit(_pBitSet, param0);
		}

		/// <summary>
		/// 
		/// This method returns the index of the first bit set to false that occurs
		/// on or after the specified starting index. 
		/// Note that this never returns -1.
		/// 
		/// </summary>

		unsafe public int nextClearBit(int param0)
		{
			return NativeMethods.nextClearBit(_pBitSet, param0);
		}

		/// <summary>
		/// 
		/// Returns the "logical size" of this BitSet: the index of the highest set bit in the BitSet plus one.
		/// 
		/// </summary>

		unsafe public int length()
		{
			return NativeMethods.length(_pBitSet);
		}

		/// <summary>
		/// 
		/// This method returns whether or not the BitSet is empty.
		/// 
		/// </summary>

		unsafe public short isEmpty()
		{
			return NativeMethods.isEmpty(_pBitSet);
		}

		/// <summary>
		/// 
		/// This method reports whether the two bit sets have any set bits in common.
		/// 
		/// </summary>

		unsafe public short intersects(CCoBitSet param0)
		{
			// param0 must not be null, because its field is read here. A disposed param0 hands the
			// native side a null pointer.
			BitSet *pSet=param0._pBitSet;

			return NativeMethods.intersects(_pBitSet, pSet);
		}

		/// <summary>
		/// 
		/// This method returns the number of bits set to true in this BitSet.
		/// 
		/// </summary>

		unsafe public int cardinality()
		{
			// This counts the native object's set bits; nothing is cached in the wrapper.
			return NativeMethods.cardinality(_pBitSet);
		}

		/// <summary>
		/// 
		/// This method clears all of the bits in this BitSet whose 
		/// corresponding bit are set in the specified BitSet.
		/// 
		/// </summary>

		unsafe public void andNot(CCoBitSet param0)
		{
			// param0 must not be null, because its field is dereferenced before the native call. A
			// disposed param0 passes null.
			NativeMethods.andNot(_pBitSet, param0._pBitSet);
		}

		/// <summary>
		/// 
		/// This method Returns a hash code value for this bit set. The hash code 
		/// depends only on which bits are set within this Bit.
		/// 
		/// The hash code for a BitSet depends only on which bits are set within this 
		/// BitSet.
		/// 
		/// </summary>

		unsafe public int hashCode()
		{
			return NativeMethods.hashCode(_pBitSet);
		}

		/// <summary>
		/// 
		/// This method returns the number of bits of space actually in use by this BitSet 
		/// to represent bit values. The maximum element in the set is the size() - 1st element.
		/// 
		/// </summary>

		unsafe public int size()
		{
			return NativeMethods.size(_pBitSet);
		}

		////////////////////////////////////////////////////
		#region IDisposable Members

		public void Dispose()
		{			
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		unsafe protected virtual void Dispose(bool disposing)
		{
			if (_pBitSet != null)
			{
				// This deletes the BitSet this wrapper constructed, never one passed to intersects
				// or andNot.
				NativeMethods.delete(_pBitSet);
				_pBitSet = null;
			}
		}

		#endregion // IDisposable

	} // class
} // namespace
