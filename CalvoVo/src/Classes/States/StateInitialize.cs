/*
 * Base class for the state authorities, giving each one its StateRecord and access to the data
 * access layer.
 */
using TOADAL;
using TOAAddInGlobals.DALModels;

namespace CalvoVo.Classes.States
{
    public abstract class StateInitialize
    {
        #region Internal Properties

        /// <summary>
        /// Each read returns TOADataAccessLayer.Instance.
        /// </summary>
        internal TOADataAccessLayer DAL { get { return TOADataAccessLayer.Instance; } }

        /// <summary>
        /// Set once in the constructor; it has no setter.
        /// </summary>
        internal StateRecord StateRecord { get; }

        #endregion Internal Properties

        #region Constructors

        internal StateInitialize(StateRecord stateRecord)
        {
            StateRecord = stateRecord;
        }

        #endregion Constructors
    }
}
