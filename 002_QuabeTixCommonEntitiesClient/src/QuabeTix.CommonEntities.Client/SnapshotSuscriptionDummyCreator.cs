/*
 * Builds a SnapshotSuscription for tests, with a new random ID, the local current time as
 * CreationDate, and fixed text for Description and Type.
 */
using System;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Creador de snapshotSuscriptions para realizar pruebas.
    /// </summary>
    public class SnapshotSuscriptionDummyCreator
    {
        #region Métodos
        public static SnapshotSuscription GenerateSnapshotSuscriptionObject()
        {
            SnapshotSuscription snapshotSuscriptionObject = new SnapshotSuscription();
            snapshotSuscriptionObject.ID = Guid.NewGuid();
            // DateTime.Now is local time, and both it and the ID change on every call, so tests
            // should not compare these fields across generated objects.
            snapshotSuscriptionObject.CreationDate = DateTime.Now;
            snapshotSuscriptionObject.Description = "Ex7b1412941a114c67b0591de737d71f49";            
            snapshotSuscriptionObject.Type = "Exa1b777ef2e0c4176b78172d84b2c4b14";            
            return snapshotSuscriptionObject;
        }
        #endregion
    }
}
