// Stand-in for Firebase Analytics: multiplayer.cs only imports the namespace.
namespace Firebase.Analytics { }
