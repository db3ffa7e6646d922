// Stand-in for FormsToolkit's MessagingService: named messages, with or without an argument,
// handed on to Xamarin.Forms' MessagingCenter with this service as sender and subscriber.
using System;
using Xamarin.Forms;

namespace FormsToolkit
{
    public class MessagingService
    {
        public static MessagingService Current { get; } = new MessagingService();

        public void Subscribe(string message, Action<MessagingService> callback) =>
            MessagingCenter.Subscribe(this, message, callback);

        public void Subscribe<TArgs>(string message, Action<MessagingService, TArgs> callback) =>
            MessagingCenter.Subscribe(this, message, callback);

        public void Unsubscribe(string message) =>
            MessagingCenter.Unsubscribe<MessagingService>(this, message);

        public void Unsubscribe<TArgs>(string message) =>
            MessagingCenter.Unsubscribe<MessagingService, TArgs>(this, message);

        public void SendMessage(string message) =>
            MessagingCenter.Send(this, message);

        public void SendMessage<TArgs>(string message, TArgs args) =>
            MessagingCenter.Send(this, message, args);
    }
}
