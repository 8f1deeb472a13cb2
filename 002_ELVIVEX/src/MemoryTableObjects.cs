using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data;
using System.Threading;

namespace ELVIVEX
{
	/// <summary>
	/// This object controls the redundancy of collections so they are updated just once even if there are many objects requiring them.
	/// </summary>
	public static class MemoryTableObjects
	{
		private static object sync = new object();
		#region TableList

		/// <summary>
		/// tableNames, tableRefreshObjects, tableLastRequest and both handler collections are
		/// parallel lists: the index of a name in tableNames is the index of its loader, timestamp
		/// and handlers, so every add must append to all five together.
		/// </summary>
		static Collection<string> tableNames = new Collection<string>();
		static Collection<WaitCallback> tableRefreshObjects = new Collection<WaitCallback>(); // Contains calls to the database to load certain table
		static Collection<DateTime> tableLastRequest = new Collection<DateTime>();
		/// <summary>
		/// Specifies the handler to call when new listener is assigned
		/// </summary>
		static Collection<Alarm.HandleTableChangeEventHandler> tableAddEventsCollection = new Collection<Alarm.HandleTableChangeEventHandler>();
		/// <summary>
		/// Specifies the handler to call when a listener is removed
		/// </summary>
		static Collection<Alarm.HandleTableChangeEventHandler> tableRemoveEventsCollection = new Collection<Alarm.HandleTableChangeEventHandler>();
        #endregion TableList

		/// <summary>
		/// Performs a lookup in datatables to check if a particular table is already in memory
		/// </summary>
		public static bool TableInMemory(string table)
		{
			// This checks the DataSet itself, not the registry, so a table can be in memory
			// without being registered.
			return SQL.podaciDS.Tables.Contains(table);
		}

		/// <summary>
		/// Adds a new table to the collection and assigns threating method for loading it's data.
		/// </summary>
		/// <param name="tabla">Name of the key</param>
		/// <param name="refreshObject">A loader to call within WaitCallback threading method</param>
		/// <returns>
		/// True if the table was added or its loader replaced
		/// </returns>
		public static bool AddNewTable(string tabla, WaitCallback refreshObject)
		{
			return AddNewTable(tabla, refreshObject, true);
		}
        /// <summary>
        /// Adds a new table to the collection and assigns threating method for loading it's data.
        /// </summary>
		public static bool AddNewTable(string tabla, WaitCallback refreshObject, bool overrideTable)
		{
			lock (sync)
			{
				// IndexOf uses the collection's default string equality, so names are matched
				// case-sensitively.
				int index = tableNames.IndexOf(tabla);
				if (index >= 0)
				{
					if (!overrideTable)
					{
						return false;
					}
					// Only the loader is replaced; existing add/remove handlers and the last
					// request time stay as they were.
					tableRefreshObjects[index] = refreshObject;
				}
				else
				{
					tableNames.Add(tabla);
					tableRefreshObjects.Add(refreshObject);
					// Null handlers here make RegisterTableEvent and UnregisterTableEvent return
					// false for this table until the five-argument overload sets them.
					tableAddEventsCollection.Add(null);
					tableRemoveEventsCollection.Add(null);
					tableLastRequest.Add(DateTime.Now);
				}
			}
			return true;
		}

		/// <summary>
		/// Specifies additional methods that should be involved with loading certain tables
		/// </summary>
		public static bool AddNewTable(string tabla, WaitCallback refreshObject, Alarm.HandleTableChangeEventHandler addEventHandler, Alarm.HandleTableChangeEventHandler removeEventHandler, bool overrideTable)
		{
			lock (sync)
			{
				int index = tableNames.IndexOf(tabla);
				if (index >= 0)
				{
					if (!overrideTable)
					{
						return false;
					}
					//Buffer object exists so just override the event handlers collection
					tableRefreshObjects[index] = refreshObject;
					// Overriding replaces the handlers as well, so passing null here turns off
					// listener registration for this table.
					tableAddEventsCollection[index] = addEventHandler;
					tableRemoveEventsCollection[index] = removeEventHandler;
				}
				else
				{
					tableNames.Add(tabla);
					tableRefreshObjects.Add(refreshObject);
					tableAddEventsCollection.Add(addEventHandler);
					tableRemoveEventsCollection.Add(removeEventHandler);
					tableLastRequest.Add(DateTime.Now);
				}
			}
			return true;
		}

		/// <summary>
		/// Method is loading additionally configured method lists from a given table
		/// </summary>
		/// <param name="tables">Collection of tables and associated methods</param>
		public static void LoadExtendedTables(Collection<ExtendedTableLoaders> tables)
		{
			// A null collection is treated as nothing to load.
			if (tables != null)
			{
				foreach (var item in tables)
				{
					// The return value is ignored, so an entry with overrideExisting false for an
					// already registered name is skipped silently.
					AddNewTable(item.tableName, item.tableLoader, item.registerEvent, item.unregisterEvent, item.overrideExisting);
				}
			}
		}

		/// <summary>
		/// Refreshes a given table in current data sessiong. If the given table is not found it's not updated.
		/// </summary>
		public static bool RefreshTable(string tabla)
		{
            return RefreshTable(tabla, RefreshTableType.Now, null);
		}

        /// <summary>
        /// Method attempts an update of a referenced table, additional parameter carries information of update type.
        /// </summary>
        /// <returns>True if the table is registered</returns>
        public static bool RefreshTable(string tabla, RefreshTableType kad)
        {
            return RefreshTable(tabla, kad, null);
        }

        /// <summary>
        /// Method attempts an update on a referenced table, additional parameters carry information of update type, 
        /// object instance to be loaded and the method for reporting back "complete" notification.
        /// </summary>
        /// <param name="tabla">The named table in DataSet.</param>
        /// <param name="kad">Determines if query is to be delayed or invoked immediatelly.</param>
        /// <param name="report">The method to notify as complete. May be null.</param>
        /// <returns>True if the table is registered and the update was initiated.</returns>
        public static bool RefreshTable(string tabla, RefreshTableType kad, WaitCallback report)
        {
            // The lookup and the timestamp write happen outside the sync lock, unlike the
            // registration methods.
            int index = tableNames.IndexOf(tabla);
            if (index >= 0)
            {
                // The first argument tells the loader whether the table already exists in the
                // DataSet, so the first load and later refreshes can be handled differently.
                SQL.RefreshTablicu(SQL.podaciDS.Tables.Contains(tabla), kad, tableRefreshObjects[index], report);
                // The timestamp records when the refresh was requested, not when the loader
                // finished.
                tableLastRequest[index] = DateTime.Now;
            }
            // A name that was never registered returns false and starts no load, even if a table
            // with that name is already in the DataSet.
            return index >= 0;
        }

		/// <summary>
		/// Registers a given handler with the static event of a known table
		/// </summary>
		public static bool RegisterTableEvent(string tabla, Alarm.AlarmTableChangedEventHandler handler)
		{
			int index = tableNames.IndexOf(tabla);
			if (index >= 0)
			{
				var caller = tableAddEventsCollection[index];
				if (caller != null)
				{
					// The stored add handler decides how the listener is attached; true means a
					// handler was called, not that the listener was added.
					caller(handler);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Removes a handler from a static event of a known table
		/// </summary>
		public static bool UnregisterTableEvent(string tabla, Alarm.AlarmTableChangedEventHandler handler)
		{
			int index = tableNames.IndexOf(tabla);
			if (index >= 0)
			{
				var caller = tableRemoveEventsCollection[index];
				if (caller != null)
				{
					caller(handler);
					return true;
				}
			}
			return false;
		}
	}
}
