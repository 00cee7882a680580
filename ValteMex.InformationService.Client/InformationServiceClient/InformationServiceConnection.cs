/*
 * Gives the information service context an ADO.NET-like lifecycle. The connection builds its
 * context either around a given service or from an endpoint name, an address and credentials. A
 * command pairs query text with a connection. The adapter runs that command through the
 * connection's context and loads the rows into a DataTable, so Open must come before Fill. Close
 * and Dispose close the context's channel and clear it; a later Open then builds a fresh context.
 */
using System;
using System.Data;
using System.ServiceModel;
using ValteMex.InformationService.Contract2;

namespace ValteMex.InformationService.InformationServiceClient
{
    /// <summary>
    /// An ADO.NET-style connection: Open makes the context, Close drops it.
    /// </summary>
    public class InformationServiceConnection : IDisposable
    {
        /// <summary>
        /// Set only by the first constructor; when it is null, Open builds the context from the
        /// three endpoint fields instead.
        /// </summary>
        private readonly IInformationService _service;
        private readonly string _endpointName;
        private readonly string _endpointAddress;
        private readonly ServiceCredentials _credentials;

        public InformationServiceConnection(IInformationService service)
        {
            if (service == null)
                throw new ArgumentNullException("service");
            _service = service;
        }

        /// <summary>
        /// Nothing is checked here, so a bad name, address or credential only shows up when Open
        /// builds the context.
        /// </summary>
        public InformationServiceConnection(string endpointName, string endpointAddress, ServiceCredentials credentials)
        {
            _endpointName = endpointName;
            _endpointAddress = endpointAddress;
            _credentials = credentials;
        }

        internal InformationServiceContext Context { get; private set; }

        public ConnectionState State
        {
            get
            {
                if (Context == null)
                    return ConnectionState.Closed;
                // An in-process service has no channel, so its context counts as Open for as long
                // as it exists. A faulted channel reads as Broken, and every other state reads as
                // Closed.
                var channel = Context.Proxy.Channel;
                if (channel == null || channel.State == CommunicationState.Opened)
                    return ConnectionState.Open;
                return channel.State == CommunicationState.Faulted ? ConnectionState.Broken : ConnectionState.Closed;
            }
        }

        public void Open()
        {
            if (State == ConnectionState.Open)
                return;
            // Closing first means a Broken or Closed context has its channel aborted or closed
            // before the replacement is built.
            Close();
            Context = _service != null
                ? new InformationServiceContext(_service)
                : new InformationServiceContext(_endpointName, _endpointAddress, _credentials);
        }

        public void Close()
        {
            if (Context == null)
                return;
            Context.Close();
            Context = null;
        }

        public void Dispose()
        {
            Close();
        }
    }

    public class InformationServiceCommand : IDisposable
    {
        public InformationServiceCommand(string commandText, InformationServiceConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public InformationServiceConnection Connection { get; set; }

        /// <summary>
        /// Does nothing, so disposing a command leaves its connection open.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class InformationServiceDataAdapter
    {
        private readonly InformationServiceCommand _selectCommand;

        public InformationServiceDataAdapter(InformationServiceCommand selectCommand)
        {
            if (selectCommand == null)
                throw new ArgumentNullException("selectCommand");
            _selectCommand = selectCommand;
        }

        /// <summary>
        /// Adds the command's result rows, and any missing columns, to the table; returns the row count.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            if (dataTable == null)
                throw new ArgumentNullException("dataTable");
            InformationServiceConnection connection = _selectCommand.Connection;
            if (connection == null || connection.State != ConnectionState.Open)
                throw new InvalidOperationException("Fill requires an open connection.");
            // The query is sent again on every Fill; nothing is cached.
            DataTable result = connection.Context.QueryDataTable(_selectCommand.CommandText);
            using (DataTableReader reader = result.CreateDataReader())
            {
                // Load adds any columns the table lacks. Rows are appended, or merged with
                // existing rows when the table has a primary key.
                dataTable.Load(reader);
            }
            // This counts the rows the query returned, not the table's size after loading, so a
            // row merged into an existing one still counts.
            return result.Rows.Count;
        }
    }
}
